namespace Albelio.Web.Models.Order
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.OData.Client;
    
    /// <summary>
    /// There are no comments for Albelio.Services.Orders.OrderNote, Albelio.Core, Version=4.0.0.2, Culture=neutral, PublicKeyToken=null in the schema.
    /// </summary>
    [OriginalNameAttribute("OrderNote")]
    public class OrderNote : INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new OrderNote object.
        /// </summary>
        /// <param name="hasDownload">Initial value of the HasDownload property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="ID">Initial value of the Id property.</param>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static OrderNote CreateOrderNote(bool hasDownload, System.DateTimeOffset createdOn, int ID)
        {
            OrderNote orderNote = new OrderNote();
            orderNote.HasDownload = hasDownload;
            orderNote.CreatedOn = createdOn;
            orderNote.Id = ID;
            return orderNote;
        }
        /// <summary>
        /// There are no comments for Property HasDownload in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("HasDownload")]
        [RequiredAttribute(ErrorMessage="HasDownload is required.")]
        public virtual bool HasDownload
        {
            get
            {
                return this._HasDownload;
            }
            set
            {
                this._HasDownload = value;
                this.OnPropertyChanged("HasDownload");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _HasDownload;
        
        /// <summary>
        /// There are no comments for Property Note in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Note")]
        public virtual string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                this._Note = value;
                this.OnPropertyChanged("Note");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Note;
        
        /// <summary>
        /// There are no comments for Property CreatedOn in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("CreatedOn")]
        [RequiredAttribute(ErrorMessage="CreatedOn is required.")]
        public virtual System.DateTimeOffset CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                this._CreatedOn = value;
                this.OnPropertyChanged("CreatedOn");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _CreatedOn;
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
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
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Id;
        
        /// <summary>
        /// Dynamic properties for open type Albelio.Services.Orders.OrderNote
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DynamicProperties")]
        [ContainerPropertyAttribute()]
        public virtual IDictionary<string, object> DynamicProperties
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
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();
        
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
