namespace Albelio.Web.Models.Order
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.OData.Client;
    
    /// <summary>
    /// There are no comments for Albelio.Web.Models.Order.ShipmentBriefModel in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [OriginalNameAttribute("ShipmentBriefModel")]
    public class ShipmentBriefModel : INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ShipmentBriefModel object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ShipmentBriefModel CreateShipmentBriefModel(int ID)
        {
            ShipmentBriefModel shipmentBriefModel = new ShipmentBriefModel();
            shipmentBriefModel.Id = ID;
            return shipmentBriefModel;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for TrackingNumber in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("TrackingNumber")]
        public virtual string TrackingNumber
        {
            get
            {
                return this._TrackingNumber;
            }
            set
            {
                this._TrackingNumber = value;
                this.OnPropertyChanged("TrackingNumber");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _TrackingNumber;
        
        /// <summary>
        /// There are no comments for ShippedDate in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ShippedDate")]
        public virtual System.Nullable<global::System.DateTimeOffset> ShippedDate
        {
            get
            {
                return this._ShippedDate;
            }
            set
            {
                this._ShippedDate = value;
                this.OnPropertyChanged("ShippedDate");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<global::System.DateTimeOffset> _ShippedDate;
        
        /// <summary>
        /// There are no comments for DeliveryDate in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DeliveryDate")]
        public virtual System.Nullable<global::System.DateTimeOffset> DeliveryDate
        {
            get
            {
                return this._DeliveryDate;
            }
            set
            {
                this._DeliveryDate = value;
                this.OnPropertyChanged("DeliveryDate");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<global::System.DateTimeOffset> _DeliveryDate;
        
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Id")]
        [RequiredAttribute(ErrorMessage="Id is required.")]
		public virtual int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                this.OnPropertyChanged("Id");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Id;
        
        /// <summary>
        /// There are no comments for DynamicProperties in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DynamicProperties")]
        [ContainerPropertyAttribute]
        public virtual global::System.Collections.Generic.IDictionary<string, object> DynamicProperties
        {
            get
            {
                return this._DynamicProperties;
            }
            set
            {
                this._DynamicProperties = value;
                this.OnPropertyChanged("DynamicProperties");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Collections.Generic.IDictionary<string, object> _DynamicProperties = new global::System.Collections.Generic.Dictionary<string, object>();
        
        #endregion
        #region Property Change
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }

    /// <summary>
    /// There are no comments for Albelio.Web.Models.Order.TaxRate in the schema.
    /// </summary>
    [OriginalNameAttribute("TaxRate")]
    public class TaxRate : INotifyPropertyChanged
    {
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Rate in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Rate")]
        public virtual string Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                this._Rate = value;
                this.OnPropertyChanged("Rate");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Rate;

        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Value")]
        public virtual string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
                this.OnPropertyChanged("Value");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Value;        
        
        /// <summary>
        /// There are no comments for DynamicProperties in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DynamicProperties")]
        [ContainerPropertyAttribute]
        public virtual global::System.Collections.Generic.IDictionary<string, object> DynamicProperties
        {
            get
            {
                return this._DynamicProperties;
            }
            set
            {
                this._DynamicProperties = value;
                this.OnPropertyChanged("DynamicProperties");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Collections.Generic.IDictionary<string, object> _DynamicProperties = new global::System.Collections.Generic.Dictionary<string, object>();
        
        #endregion
        #region Property Change
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
