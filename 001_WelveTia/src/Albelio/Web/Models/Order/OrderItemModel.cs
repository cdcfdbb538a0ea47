namespace Albelio.Web.Models.Order
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.OData.Client;
    
    /// <summary>
    /// There are no comments for Albelio.Web.Models.Order.OrderItemModel, Albelio.Web, Version=4.0.0.2, Culture=neutral, PublicKeyToken=null in the schema.
    /// </summary>
    [OriginalNameAttribute("OrderItemModel")]
    public class OrderItemModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new OrderItemModel object.
        /// </summary>
        /// <param name="orderItemGuid">Initial value of the OrderItemGuid property.</param>
        /// <param name="productId">Initial value of the ProductId property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="downloadId">Initial value of the DownloadId property.</param>
        /// <param name="licenseId">Initial value of the LicenseId property.</param>
        /// <param name="ID">Initial value of the Id property.</param>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static OrderItemModel CreateOrderItemModel(System.Guid orderItemGuid, int productId, int quantity, int downloadId, int licenseId, int ID)
        {
            OrderItemModel orderItemModel = new OrderItemModel();
            orderItemModel.OrderItemGuid = orderItemGuid;
            orderItemModel.ProductId = productId;
            orderItemModel.Quantity = quantity;
            orderItemModel.DownloadId = downloadId;
            orderItemModel.LicenseId = licenseId;
            orderItemModel.Id = ID;
            return orderItemModel;
        }
        /// <summary>
        /// There are no comments for Property OrderItemGuid in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("OrderItemGuid")]
        [RequiredAttribute(ErrorMessage="OrderItemGuid is required.")]
        public virtual System.Guid OrderItemGuid
        {
            get
            {
                return this._OrderItemGuid;
            }
            set
            {
                this._OrderItemGuid = value;
                this.OnPropertyChanged("OrderItemGuid");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _OrderItemGuid;
        
        /// <summary>
        /// There are no comments for Property Sku in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Sku")]
        public virtual string Sku
        {
            get
            {
                return this._Sku;
            }
            set
            {
                this._Sku = value;
                this.OnPropertyChanged("Sku");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Sku;
        
        /// <summary>
        /// There are no comments for Property ProductId in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ProductId")]
        [RequiredAttribute(ErrorMessage="ProductId is required.")]
        public virtual int ProductId
        {
            get
            {
                return this._ProductId;
            }
            set
            {
                this._ProductId = value;
                this.OnPropertyChanged("ProductId");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ProductId;
        
        /// <summary>
        /// There are no comments for Property ProductName in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ProductName")]
        public virtual string ProductName
        {
            get
            {
                return this._ProductName;
            }
            set
            {
                this._ProductName = value;
                this.OnPropertyChanged("ProductName");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ProductName;
        
        /// <summary>
        /// There are no comments for Property FullSizeImageUrl in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("FullSizeImageUrl")]
        public virtual string FullSizeImageUrl
        {
            get
            {
                return this._FullSizeImageUrl;
            }
            set
            {
                this._FullSizeImageUrl = value;
                this.OnPropertyChanged("FullSizeImageUrl");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _FullSizeImageUrl;
        
        /// <summary>
        /// There are no comments for Property ProductSeName in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ProductSeName")]
        public virtual string ProductSeName
        {
            get
            {
                return this._ProductSeName;
            }
            set
            {
                this._ProductSeName = value;
                this.OnPropertyChanged("ProductSeName");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ProductSeName;
        
        /// <summary>
        /// There are no comments for Property UnitPrice in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("UnitPrice")]
        public virtual string UnitPrice
        {
            get
            {
                return this._UnitPrice;
            }
            set
            {
                this._UnitPrice = value;
                this.OnPropertyChanged("UnitPrice");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UnitPrice;
        
        /// <summary>
        /// There are no comments for Property SubTotal in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("SubTotal")]
        public virtual string SubTotal
        {
            get
            {
                return this._SubTotal;
            }
            set
            {
                this._SubTotal = value;
                this.OnPropertyChanged("SubTotal");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SubTotal;
        
        /// <summary>
        /// There are no comments for Property Quantity in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Quantity")]
        [RequiredAttribute(ErrorMessage="Quantity is required.")]
        public virtual int Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                this._Quantity = value;
                this.OnPropertyChanged("Quantity");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Quantity;
        
        /// <summary>
        /// There are no comments for Property AttributeInfo in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("AttributeInfo")]
        public virtual string AttributeInfo
        {
            get
            {
                return this._AttributeInfo;
            }
            set
            {
                this._AttributeInfo = value;
                this.OnPropertyChanged("AttributeInfo");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _AttributeInfo;
        
        /// <summary>
        /// There are no comments for Property RentalInfo in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("RentalInfo")]
        public virtual string RentalInfo
        {
            get
            {
                return this._RentalInfo;
            }
            set
            {
                this._RentalInfo = value;
                this.OnPropertyChanged("RentalInfo");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _RentalInfo;
        
        /// <summary>
        /// There are no comments for Property VendorName in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("VendorName")]
        public virtual string VendorName
        {
            get
            {
                return this._VendorName;
            }
            set
            {
                this._VendorName = value;
                this.OnPropertyChanged("VendorName");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _VendorName;
        
        /// <summary>
        /// There are no comments for Property DownloadId in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DownloadId")]
        [RequiredAttribute(ErrorMessage="DownloadId is required.")]
        public virtual int DownloadId
        {
            get
            {
                return this._DownloadId;
            }
            set
            {
                this._DownloadId = value;
                this.OnPropertyChanged("DownloadId");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DownloadId;
        
        /// <summary>
        /// There are no comments for Property LicenseId in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("LicenseId")]
        [RequiredAttribute(ErrorMessage="LicenseId is required.")]
        public virtual int LicenseId
        {
            get
            {
                return this._LicenseId;
            }
            set
            {
                this._LicenseId = value;
                this.OnPropertyChanged("LicenseId");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _LicenseId;
        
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
        /// Dynamic properties for open type Albelio.Web.Models.Order.OrderItemModel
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
