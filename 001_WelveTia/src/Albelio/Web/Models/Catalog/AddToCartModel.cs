using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.OData.Client;
using Albelio.Core.Domain.Orders;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Albelio.Web.Models.Catalog
{
    /// <summary>
    /// Represents the AddToCartModel entity type. </summary>
    [OriginalName("AddToCartModel")]
    public class AddToCartModel : INotifyPropertyChanged
    {
        #region Factory Method

        /// <summary>
        /// Create a new AddToCartModel object. </summary>
        /// <param name="productId">Initial value of the ProductId property.</param>
        /// <param name="enteredQuantity">Initial value of the EnteredQuantity property.</param>
        /// <param name="discount">Initial value of the Discount property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="customerEntersPrice">Initial value of the CustomerEntersPrice property.</param>
        /// <param name="customerEnteredPrice">Initial value of the CustomerEnteredPrice property.</param>
        /// <param name="disableBuyButton">Initial value of the DisableBuyButton property.</param>
        /// <param name="disableWishlistButton">Initial value of the DisableWishlistButton property.</param>
        /// <param name="isRental">Initial value of the IsRental property.</param>
        /// <param name="availableForPreOrder">Initial value of the AvailableForPreOrder property.</param>
        /// <param name="updatedShoppingCartItemId">Initial value of the UpdatedShoppingCartItemId property.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AddToCartModel CreateAddToCartModel(int productId, int enteredQuantity, decimal discount, decimal price, bool customerEntersPrice, decimal customerEnteredPrice, bool disableBuyButton, bool disableWishlistButton, bool isRental, bool availableForPreOrder, int updatedShoppingCartItemId)
        {
            return new AddToCartModel()
            {
                ProductId = productId,
                EnteredQuantity = enteredQuantity,
                Discount = discount,
                Price = price,
                CustomerEntersPrice = customerEntersPrice,
                CustomerEnteredPrice = customerEnteredPrice,
                DisableBuyButton = disableBuyButton,
                DisableWishlistButton = disableWishlistButton,
                IsRental = isRental,
                AvailableForPreOrder = availableForPreOrder,
                UpdatedShoppingCartItemId = updatedShoppingCartItemId,
            };
        }

        #endregion
        #region Properties

        /// <summary>
        /// There are no comments for Property ProductId in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ProductId")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="ProductId is required.")]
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
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ProductId;

        /// <summary>
        /// There are no comments for Property EnteredQuantity in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("EnteredQuantity")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="EnteredQuantity is required.")]
        public virtual int EnteredQuantity
        {
            get
            {
                return this._EnteredQuantity;
            }
            set
            {
                this._EnteredQuantity = value;
                this.OnPropertyChanged("EnteredQuantity");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _EnteredQuantity;

        /// <summary>
        /// There are no comments for Property MinimumQuantityNotification in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("MinimumQuantityNotification")]
        public virtual string MinimumQuantityNotification
        {
            get
            {
                return this._MinimumQuantityNotification;
            }
            set
            {
                this._MinimumQuantityNotification = value;
                this.OnPropertyChanged("MinimumQuantityNotification");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _MinimumQuantityNotification;

        /// <summary>
        /// There are no comments for Property Name in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Name")]
        public virtual string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;

        /// <summary>
        /// There are no comments for Property Discount in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Discount")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Discount is required.")]
        public virtual decimal Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                this._Discount = value;
                this.OnPropertyChanged("Discount");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _Discount;

        /// <summary>
        /// There are no comments for Property ManufacturersName in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ManufacturersName")]
        public virtual string ManufacturersName
        {
            get
            {
                return this._ManufacturersName;
            }
            set
            {
                this._ManufacturersName = value;
                this.OnPropertyChanged("ManufacturersName");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ManufacturersName;

        /// <summary>
        /// There are no comments for Property itemcategory in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("itemcategory")]
        public virtual string Itemcategory
        {
            get
            {
                return this._Itemcategory;
            }
            set
            {
                this._Itemcategory = value;
                this.OnPropertyChanged("itemcategory");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Itemcategory;

        /// <summary>
        /// There are no comments for Property itemcategory2 in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("itemcategory2")]
        public virtual string Itemcategory2
        {
            get
            {
                return this._Itemcategory2;
            }
            set
            {
                this._Itemcategory2 = value;
                this.OnPropertyChanged("itemcategory2");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Itemcategory2;

        /// <summary>
        /// There are no comments for Property itemcategory3 in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("itemcategory3")]
        public virtual string Itemcategory3
        {
            get
            {
                return this._Itemcategory3;
            }
            set
            {
                this._Itemcategory3 = value;
                this.OnPropertyChanged("itemcategory3");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Itemcategory3;

        /// <summary>
        /// There are no comments for Property price in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("price")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Price is required.")]
        public virtual decimal Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                this._Price = value;
                this.OnPropertyChanged("price");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _Price;

        /// <summary>
        /// There are no comments for Property Sku in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Sku")]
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
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Sku;

        /// <summary>
        /// There are no comments for Property AllowedQuantities in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("AllowedQuantities")]
        public virtual global::System.Collections.ObjectModel.ObservableCollection<global::Microsoft.AspNetCore.Mvc.Rendering.SelectListItem> AllowedQuantities
        {
            get
            {
                return this._AllowedQuantities;
            }
            set
            {
                this._AllowedQuantities = value;
                this.OnPropertyChanged("AllowedQuantities");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Collections.ObjectModel.ObservableCollection<global::Microsoft.AspNetCore.Mvc.Rendering.SelectListItem> _AllowedQuantities = new System.Collections.ObjectModel.ObservableCollection<global::Microsoft.AspNetCore.Mvc.Rendering.SelectListItem>();

        /// <summary>
        /// There are no comments for Property CustomerEntersPrice in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CustomerEntersPrice")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="CustomerEntersPrice is required.")]
        public virtual bool CustomerEntersPrice
        {
            get
            {
                return this._CustomerEntersPrice;
            }
            set
            {
                this._CustomerEntersPrice = value;
                this.OnPropertyChanged("CustomerEntersPrice");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _CustomerEntersPrice;

        /// <summary>
        /// There are no comments for Property CustomerEnteredPrice in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CustomerEnteredPrice")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="CustomerEnteredPrice is required.")]
        public virtual decimal CustomerEnteredPrice
        {
            get
            {
                return this._CustomerEnteredPrice;
            }
            set
            {
                this._CustomerEnteredPrice = value;
                this.OnPropertyChanged("CustomerEnteredPrice");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _CustomerEnteredPrice;

        /// <summary>
        /// There are no comments for Property CustomerEnteredPriceRange in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CustomerEnteredPriceRange")]
        public virtual string CustomerEnteredPriceRange
        {
            get
            {
                return this._CustomerEnteredPriceRange;
            }
            set
            {
                this._CustomerEnteredPriceRange = value;
                this.OnPropertyChanged("CustomerEnteredPriceRange");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CustomerEnteredPriceRange;

        /// <summary>
        /// There are no comments for Property DisableBuyButton in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DisableBuyButton")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="DisableBuyButton is required.")]
        public virtual bool DisableBuyButton
        {
            get
            {
                return this._DisableBuyButton;
            }
            set
            {
                this._DisableBuyButton = value;
                this.OnPropertyChanged("DisableBuyButton");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _DisableBuyButton;

        /// <summary>
        /// There are no comments for Property DisableWishlistButton in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DisableWishlistButton")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="DisableWishlistButton is required.")]
        public virtual bool DisableWishlistButton
        {
            get
            {
                return this._DisableWishlistButton;
            }
            set
            {
                this._DisableWishlistButton = value;
                this.OnPropertyChanged("DisableWishlistButton");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _DisableWishlistButton;

        /// <summary>
        /// There are no comments for Property IsRental in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("IsRental")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="IsRental is required.")]
        public virtual bool IsRental
        {
            get
            {
                return this._IsRental;
            }
            set
            {
                this._IsRental = value;
                this.OnPropertyChanged("IsRental");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsRental;

        /// <summary>
        /// There are no comments for Property AvailableForPreOrder in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("AvailableForPreOrder")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="AvailableForPreOrder is required.")]
        public virtual bool AvailableForPreOrder
        {
            get
            {
                return this._AvailableForPreOrder;
            }
            set
            {
                this._AvailableForPreOrder = value;
                this.OnPropertyChanged("AvailableForPreOrder");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _AvailableForPreOrder;

        /// <summary>
        /// There are no comments for Property PreOrderAvailabilityStartDateTimeUtc in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PreOrderAvailabilityStartDateTimeUtc")]
        public virtual Nullable<global::System.DateTimeOffset> PreOrderAvailabilityStartDateTimeUtc
        {
            get
            {
                return this._PreOrderAvailabilityStartDateTimeUtc;
            }
            set
            {
                this._PreOrderAvailabilityStartDateTimeUtc = value;
                this.OnPropertyChanged("PreOrderAvailabilityStartDateTimeUtc");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<global::System.DateTimeOffset> _PreOrderAvailabilityStartDateTimeUtc;

        /// <summary>
        /// There are no comments for Property PreOrderAvailabilityStartDateTimeUserTime in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PreOrderAvailabilityStartDateTimeUserTime")]
        public virtual string PreOrderAvailabilityStartDateTimeUserTime
        {
            get
            {
                return this._PreOrderAvailabilityStartDateTimeUserTime;
            }
            set
            {
                this._PreOrderAvailabilityStartDateTimeUserTime = value;
                this.OnPropertyChanged("PreOrderAvailabilityStartDateTimeUserTime");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PreOrderAvailabilityStartDateTimeUserTime;

        /// <summary>
        /// There are no comments for Property UpdatedShoppingCartItemId in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("UpdatedShoppingCartItemId")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="UpdatedShoppingCartItemId is required.")]
        public virtual int UpdatedShoppingCartItemId
        {
            get
            {
                return this._UpdatedShoppingCartItemId;
            }
            set
            {
                this._UpdatedShoppingCartItemId = value;
                this.OnPropertyChanged("UpdatedShoppingCartItemId");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _UpdatedShoppingCartItemId;

        /// <summary>
        /// There are no comments for Property UpdateShoppingCartItemType in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("UpdateShoppingCartItemType")]
        public virtual Nullable<global::Albelio.Core.Domain.Orders.ShoppingCartType> UpdateShoppingCartItemType
        {
            get
            {
                return this._UpdateShoppingCartItemType;
            }
            set
            {
                this._UpdateShoppingCartItemType = value;
                this.OnPropertyChanged("UpdateShoppingCartItemType");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<global::Albelio.Core.Domain.Orders.ShoppingCartType> _UpdateShoppingCartItemType;

        /// <summary>
        /// There are no comments for Property MeasruingUnitQuantity in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("MeasruingUnitQuantity")]
        public virtual string MeasruingUnitQuantity
        {
            get
            {
                return this._MeasruingUnitQuantity;
            }
            set
            {
                this._MeasruingUnitQuantity = value;
                this.OnPropertyChanged("MeasruingUnitQuantity");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _MeasruingUnitQuantity;

        /// <summary>
        /// There are no comments for Property DynamicProperties in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DynamicProperties")]
        [global::Microsoft.OData.Client.ContainerPropertyAttribute()]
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
        private global::System.Collections.Generic.IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();

        /// <summary>
        /// There are no comments for PropertyChanged in the schema. </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// There are no comments for OnPropertyChanged in the schema. </summary>
        /// <param name="property">There are no comments for property in the schema.</param>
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
