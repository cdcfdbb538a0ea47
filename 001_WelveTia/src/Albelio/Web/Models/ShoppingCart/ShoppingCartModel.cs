namespace Albelio.Web.Models.ShoppingCart
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using Microsoft.OData.Client;
    
    /// <summary>
    /// There are no comments for ShoppingCartModel in the schema.
    /// </summary>
    [OriginalNameAttribute("ShoppingCartModel")]
    public class ShoppingCartModel : INotifyPropertyChanged
    {
        #region Factory Method
        /// <summary>
        /// Create a new ShoppingCartModel object.
        /// </summary>
        /// <param name="onePageCheckoutEnabled">Initial value of OnePageCheckoutEnabled.</param>
        /// <param name="freeShippingOverXEnabled">Initial value of FreeShippingOverXEnabled.</param>
        /// <param name="freeShippingOverXValue">Initial value of FreeShippingOverXValue.</param>
        /// <param name="showSku">Initial value of ShowSku.</param>
        /// <param name="showProductImages">Initial value of ShowProductImages.</param>
        /// <param name="isEditable">Initial value of IsEditable.</param>
        /// <param name="fromIsMobileApp">Initial value of FromIsMobileApp.</param>
        /// <param name="subTotalVal">Initial value of SubTotalVal.</param>
        /// <param name="displayTaxShippingInfo">Initial value of DisplayTaxShippingInfo.</param>
        /// <param name="termsOfServiceOnShoppingCartPage">Initial value of TermsOfServiceOnShoppingCartPage.</param>
        /// <param name="termsOfServiceOnOrderConfirmPage">Initial value of TermsOfServiceOnOrderConfirmPage.</param>
        /// <param name="termsOfServicePopup">Initial value of TermsOfServicePopup.</param>
        /// <param name="hideCheckoutButton">Initial value of HideCheckoutButton.</param>
        /// <param name="showVendorName">Initial value of ShowVendorName.</param>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ShoppingCartModel CreateShoppingCartModel(bool onePageCheckoutEnabled, bool freeShippingOverXEnabled, decimal freeShippingOverXValue, bool showSku, bool showProductImages, bool isEditable, bool fromIsMobileApp, decimal subTotalVal, bool displayTaxShippingInfo, bool termsOfServiceOnShoppingCartPage, bool termsOfServiceOnOrderConfirmPage, bool termsOfServicePopup, bool hideCheckoutButton, bool showVendorName)
        {
            return new ShoppingCartModel
            {
                OnePageCheckoutEnabled = onePageCheckoutEnabled,
                FreeShippingOverXEnabled = freeShippingOverXEnabled,
                FreeShippingOverXValue = freeShippingOverXValue,
                ShowSku = showSku,
                ShowProductImages = showProductImages,
                IsEditable = isEditable,
                FromIsMobileApp = fromIsMobileApp,
                SubTotalVal = subTotalVal,
                DisplayTaxShippingInfo = displayTaxShippingInfo,
                TermsOfServiceOnShoppingCartPage = termsOfServiceOnShoppingCartPage,
                TermsOfServiceOnOrderConfirmPage = termsOfServiceOnOrderConfirmPage,
                TermsOfServicePopup = termsOfServicePopup,
                HideCheckoutButton = hideCheckoutButton,
                ShowVendorName = showVendorName
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property OnePageCheckoutEnabled in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _OnePageCheckoutEnabled;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("OnePageCheckoutEnabled")]
        [Required(ErrorMessage="OnePageCheckoutEnabled is required.")]
        public virtual bool OnePageCheckoutEnabled
        {
            get
            {
                return this._OnePageCheckoutEnabled;
            }
            set
            {
                this._OnePageCheckoutEnabled = value;
                this.OnPropertyChanged("OnePageCheckoutEnabled");
            }
        }
    
        /// <summary>
        /// There are no comments for Property FreeShippingOverXEnabled in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _FreeShippingOverXEnabled;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("FreeShippingOverXEnabled")]
        [Required(ErrorMessage="FreeShippingOverXEnabled is required.")]
        public virtual bool FreeShippingOverXEnabled
        {
            get
            {
                return this._FreeShippingOverXEnabled;
            }
            set
            {
                this._FreeShippingOverXEnabled = value;
                this.OnPropertyChanged("FreeShippingOverXEnabled");
            }
        }
    
        /// <summary>
        /// There are no comments for Property FreeShippingOverXValue in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _FreeShippingOverXValue;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("FreeShippingOverXValue")]
        [Required(ErrorMessage="FreeShippingOverXValue is required.")]
        public virtual decimal FreeShippingOverXValue
        {
            get
            {
                return this._FreeShippingOverXValue;
            }
            set
            {
                this._FreeShippingOverXValue = value;
                this.OnPropertyChanged("FreeShippingOverXValue");
            }
        }
    
        /// <summary>
        /// There are no comments for Property FreeShippingOverXValueString in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _FreeShippingOverXValueString;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("FreeShippingOverXValueString")]
        public virtual string FreeShippingOverXValueString
        {
            get
            {
                return this._FreeShippingOverXValueString;
            }
            set
            {
                this._FreeShippingOverXValueString = value;
                this.OnPropertyChanged("FreeShippingOverXValueString");
            }
        }
    
        /// <summary>
        /// There are no comments for Property ShowSku in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _ShowSku;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ShowSku")]
        [Required(ErrorMessage="ShowSku is required.")]
        public virtual bool ShowSku
        {
            get
            {
                return this._ShowSku;
            }
            set
            {
                this._ShowSku = value;
                this.OnPropertyChanged("ShowSku");
            }
        }
    
        /// <summary>
        /// There are no comments for Property ShowProductImages in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _ShowProductImages;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ShowProductImages")]
        [Required(ErrorMessage="ShowProductImages is required.")]
        public virtual bool ShowProductImages
        {
            get
            {
                return this._ShowProductImages;
            }
            set
            {
                this._ShowProductImages = value;
                this.OnPropertyChanged("ShowProductImages");
            }
        }
    
        /// <summary>
        /// There are no comments for Property IsEditable in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsEditable;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("IsEditable")]
        [Required(ErrorMessage="IsEditable is required.")]
        public virtual bool IsEditable
        {
            get
            {
                return this._IsEditable;
            }
            set
            {
                this._IsEditable = value;
                this.OnPropertyChanged("IsEditable");
            }
        }
    
        /// <summary>
        /// There are no comments for Property FromIsMobileApp in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _FromIsMobileApp;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("FromIsMobileApp")]
        [Required(ErrorMessage="FromIsMobileApp is required.")]
        public virtual bool FromIsMobileApp
        {
            get
            {
                return this._FromIsMobileApp;
            }
            set
            {
                this._FromIsMobileApp = value;
                this.OnPropertyChanged("FromIsMobileApp");
            }
        }
    
        /// <summary>
        /// There are no comments for Property SubTotalVal in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _SubTotalVal;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("SubTotalVal")]
        [Required(ErrorMessage="SubTotalVal is required.")]
        public virtual decimal SubTotalVal
        {
            get
            {
                return this._SubTotalVal;
            }
            set
            {
                this._SubTotalVal = value;
                this.OnPropertyChanged("SubTotalVal");
            }
        }
    
        /// <summary>
        /// There are no comments for Property Items in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<ShoppingCartItemModel> _Items = new ObservableCollection<ShoppingCartItemModel>();
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Items")]
        public virtual ObservableCollection<ShoppingCartItemModel> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
                this.OnPropertyChanged("Items");
            }
        }
    
        /// <summary>
        /// There are no comments for Property ItemsEvent in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<ShoppingCartItemEventModel> _ItemsEvent = new ObservableCollection<ShoppingCartItemEventModel>();
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ItemsEvent")]
        public virtual ObservableCollection<ShoppingCartItemEventModel> ItemsEvent
        {
            get
            {
                return this._ItemsEvent;
            }
            set
            {
                this._ItemsEvent = value;
                this.OnPropertyChanged("ItemsEvent");
            }
        }
    
        /// <summary>
        /// There are no comments for Property CheckoutAttributes in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<CheckoutAttributeModel> _CheckoutAttributes = new ObservableCollection<CheckoutAttributeModel>();
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("CheckoutAttributes")]
        public virtual ObservableCollection<CheckoutAttributeModel> CheckoutAttributes
        {
            get
            {
                return this._CheckoutAttributes;
            }
            set
            {
                this._CheckoutAttributes = value;
                this.OnPropertyChanged("CheckoutAttributes");
            }
        }
    
        /// <summary>
        /// There are no comments for Property Warnings in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<string> _Warnings = new ObservableCollection<string>();
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Warnings")]
        public virtual ObservableCollection<string> Warnings
        {
            get
            {
                return this._Warnings;
            }
            set
            {
                this._Warnings = value;
                this.OnPropertyChanged("Warnings");
            }
        }
    
        /// <summary>
        /// There are no comments for Property MinOrderSubtotalWarning in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _MinOrderSubtotalWarning;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("MinOrderSubtotalWarning")]
        public virtual string MinOrderSubtotalWarning
        {
            get
            {
                return this._MinOrderSubtotalWarning;
            }
            set
            {
                this._MinOrderSubtotalWarning = value;
                this.OnPropertyChanged("MinOrderSubtotalWarning");
            }
        }
    
        /// <summary>
        /// There are no comments for Property DisplayTaxShippingInfo in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _DisplayTaxShippingInfo;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DisplayTaxShippingInfo")]
        [Required(ErrorMessage="DisplayTaxShippingInfo is required.")]
        public virtual bool DisplayTaxShippingInfo
        {
            get
            {
                return this._DisplayTaxShippingInfo;
            }
            set
            {
                this._DisplayTaxShippingInfo = value;
                this.OnPropertyChanged("DisplayTaxShippingInfo");
            }
        }
    
        /// <summary>
        /// There are no comments for Property TermsOfServiceOnShoppingCartPage in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _TermsOfServiceOnShoppingCartPage;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("TermsOfServiceOnShoppingCartPage")]
        [Required(ErrorMessage="TermsOfServiceOnShoppingCartPage is required.")]
        public virtual bool TermsOfServiceOnShoppingCartPage
        {
            get
            {
                return this._TermsOfServiceOnShoppingCartPage;
            }
            set
            {
                this._TermsOfServiceOnShoppingCartPage = value;
                this.OnPropertyChanged("TermsOfServiceOnShoppingCartPage");
            }
        }
    
        /// <summary>
        /// There are no comments for Property TermsOfServiceOnOrderConfirmPage in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _TermsOfServiceOnOrderConfirmPage;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("TermsOfServiceOnOrderConfirmPage")]
        [Required(ErrorMessage="TermsOfServiceOnOrderConfirmPage is required.")]
        public virtual bool TermsOfServiceOnOrderConfirmPage
        {
            get
            {
                return this._TermsOfServiceOnOrderConfirmPage;
            }
            set
            {
                this._TermsOfServiceOnOrderConfirmPage = value;
                this.OnPropertyChanged("TermsOfServiceOnOrderConfirmPage");
            }
        }
    
        /// <summary>
        /// There are no comments for Property TermsOfServicePopup in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _TermsOfServicePopup;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("TermsOfServicePopup")]
        [Required(ErrorMessage="TermsOfServicePopup is required.")]
        public virtual bool TermsOfServicePopup
        {
            get
            {
                return this._TermsOfServicePopup;
            }
            set
            {
                this._TermsOfServicePopup = value;
                this.OnPropertyChanged("TermsOfServicePopup");
            }
        }
    
        /// <summary>
        /// There are no comments for Property DiscountBox in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private DiscountBoxModel _DiscountBox;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DiscountBox")]
        public virtual DiscountBoxModel DiscountBox
        {
            get
            {
                return this._DiscountBox;
            }
            set
            {
                this._DiscountBox = value;
                this.OnPropertyChanged("DiscountBox");
            }
        }
    
        /// <summary>
        /// There are no comments for Property GiftCardBox in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private GiftCardBoxModel _GiftCardBox;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("GiftCardBox")]
        public virtual GiftCardBoxModel GiftCardBox
        {
            get
            {
                return this._GiftCardBox;
            }
            set
            {
                this._GiftCardBox = value;
                this.OnPropertyChanged("GiftCardBox");
            }
        }
    
        /// <summary>
        /// There are no comments for Property HideCheckoutButton in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _HideCheckoutButton;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("HideCheckoutButton")]
        [Required(ErrorMessage="HideCheckoutButton is required.")]
        public virtual bool HideCheckoutButton
        {
            get
            {
                return this._HideCheckoutButton;
            }
            set
            {
                this._HideCheckoutButton = value;
                this.OnPropertyChanged("HideCheckoutButton");
            }
        }
    
        /// <summary>
        /// There are no comments for Property ShowVendorName in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _ShowVendorName;
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ShowVendorName")]
        [Required(ErrorMessage="ShowVendorName is required.")]
        public virtual bool ShowVendorName
        {
            get
            {
                return this._ShowVendorName;
            }
            set
            {
                this._ShowVendorName = value;
                this.OnPropertyChanged("ShowVendorName");
            }
        }
    
        #endregion
        #region INotifyPropertyChanged
    
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
    
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
