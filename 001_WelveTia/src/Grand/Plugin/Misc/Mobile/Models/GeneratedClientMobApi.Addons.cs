using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using Microsoft.OData.Client;

namespace Grand.Plugin.Misc.Mobile.Models
{
    ///<summary>
    ///There are no comments for NivoSliderModel in the schema.
    ///</summary>
    [OriginalNameAttribute("NivoSliderModel")]
    public class NivoSliderModel: INotifyPropertyChanged
    {
        #region Properties
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("PictureUrl")]
        public virtual string PictureUrl
        {
            get
            {
                return _PictureUrl;
            }
            set
            {
                _PictureUrl = value;
                OnPropertyChanged("PictureUrl");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PictureUrl;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Text")]
        public virtual string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                OnPropertyChanged("Text");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Text;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Link")]
        public virtual string Link
        {
            get
            {
                return _Link;
            }
            set
            {
                _Link = value;
                OnPropertyChanged("Link");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Link;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("AltText")]
        public virtual string AltText
        {
            get
            {
                return _AltText;
            }
            set
            {
                _AltText = value;
                OnPropertyChanged("AltText");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _AltText;
    
        #endregion
    
        #region Changed Event Handler
        
        #pragma warning disable 67
    
        /// <summary>
        /// This event is raised when the value of the property is changed
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 67
        #endregion
        #region OnPropertyChanged
        
        /// <summary>
        /// This method is called when value for any property of this object is being changed
        /// </summary>
        /// <param name="property">The property name for which value is being changed</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
    ///<summary>
    ///There are no comments for MobileUser in the schema.
    ///</summary>
    [OriginalNameAttribute("MobileUser")]
    public class MobileUser: INotifyPropertyChanged
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MobileUser object.
        /// </summary>
        /// <param name="success">Initial value of Success.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static MobileUser CreateMobileUser(bool success)
        {
            return new MobileUser
            {
                Success = success,
            };
        }
        #endregion
        #region Properties
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("PrivateKey")]
        public virtual string PrivateKey
        {
            get
            {
                return _PrivateKey;
            }
            set
            {
                _PrivateKey = value;
                OnPropertyChanged("PrivateKey");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PrivateKey;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("PublicKey")]
        public virtual string PublicKey
        {
            get
            {
                return _PublicKey;
            }
            set
            {
                _PublicKey = value;
                OnPropertyChanged("PublicKey");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PublicKey;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("CustomerGuid")]
        public virtual string CustomerGuid
        {
            get
            {
                return _CustomerGuid;
            }
            set
            {
                _CustomerGuid = value;
                OnPropertyChanged("CustomerGuid");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CustomerGuid;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Auth")]
        public virtual string Auth
        {
            get
            {
                return _Auth;
            }
            set
            {
                _Auth = value;
                OnPropertyChanged("Auth");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Auth;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Errors")]
        public virtual ObservableCollection<string> Errors
        {
            get
            {
                return _Errors;
            }
            set
            {
                _Errors = value;
                OnPropertyChanged("Errors");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<string> _Errors = new ObservableCollection<string>();
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("OldConfirmCode")]
        public virtual string OldConfirmCode
        {
            get
            {
                return _OldConfirmCode;
            }
            set
            {
                _OldConfirmCode = value;
                OnPropertyChanged("OldConfirmCode");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OldConfirmCode;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Email")]
        public virtual string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
                OnPropertyChanged("Email");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Email;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Username")]
        public virtual string Username
        {
            get
            {
                return _Username;
            }
            set
            {
                _Username = value;
                OnPropertyChanged("Username");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Username;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Required(ErrorMessage="Success is required.")]
        [OriginalNameAttribute("Success")]
        public virtual bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
                OnPropertyChanged("Success");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _Success;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Password")]
        public virtual string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
                OnPropertyChanged("Password");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Password;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("FirstName")]
        public virtual string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                _FirstName = value;
                OnPropertyChanged("FirstName");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _FirstName;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("LastName")]
        public virtual string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                _LastName = value;
                OnPropertyChanged("LastName");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _LastName;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ConfirmPassword")]
        public virtual string ConfirmPassword
        {
            get
            {
                return _ConfirmPassword;
            }
            set
            {
                _ConfirmPassword = value;
                OnPropertyChanged("ConfirmPassword");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ConfirmPassword;
    
        #endregion
    
        #region Changed Event Handler
        
        #pragma warning disable 67
    
        /// <summary>
        /// This event is raised when the value of the property is changed
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 67
        #endregion
        #region OnPropertyChanged
        
        /// <summary>
        /// This method is called when value for any property of this object is being changed
        /// </summary>
        /// <param name="property">The property name for which value is being changed</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
    ///<summary>
    ///There are no comments for AddProductToCartModel in the schema.
    ///</summary>
    [OriginalNameAttribute("AddProductToCartModel")]
    public class AddProductToCartModel: INotifyPropertyChanged
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new AddProductToCartModel object.
        /// </summary>
        /// <param name="shoppingCartTypeId">Initial value of ShoppingCartTypeId.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AddProductToCartModel CreateAddProductToCartModel(int shoppingCartTypeId)
        {
            return new AddProductToCartModel
            {
                ShoppingCartTypeId = shoppingCartTypeId,
            };
        }
        #endregion
        #region Properties
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ProductId")]
        public virtual string ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                _ProductId = value;
                OnPropertyChanged("ProductId");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ProductId;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Required(ErrorMessage="ShoppingCartTypeId is required.")]
        [OriginalNameAttribute("ShoppingCartTypeId")]
        public virtual int ShoppingCartTypeId
        {
            get
            {
                return _ShoppingCartTypeId;
            }
            set
            {
                _ShoppingCartTypeId = value;
                OnPropertyChanged("ShoppingCartTypeId");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ShoppingCartTypeId;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Form")]
        public virtual ObservableCollection<DictionaryForm> Form
        {
            get
            {
                return _Form;
            }
            set
            {
                _Form = value;
                OnPropertyChanged("Form");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<DictionaryForm> _Form = new ObservableCollection<DictionaryForm>();
    
        #endregion
    
        #region Changed Event Handler
        
        #pragma warning disable 67
    
        /// <summary>
        /// This event is raised when the value of the property is changed
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 67
        #endregion
        #region OnPropertyChanged
        
        /// <summary>
        /// This method is called when value for any property of this object is being changed
        /// </summary>
        /// <param name="property">The property name for which value is being changed</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
    ///<summary>
    ///There are no comments for CheckoutMobModel in the schema.
    ///</summary>
    [OriginalNameAttribute("CheckoutMobModel")]
    public class CheckoutMobModel: INotifyPropertyChanged
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CheckoutMobModel object.
        /// </summary>
        /// <param name="shippingAddressId">Initial value of ShippingAddressId.</param>
        /// <param name="orderId">Initial value of OrderId.</param>
        /// <param name="whereFromOrder">Initial value of WhereFromOrder.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static CheckoutMobModel CreateCheckoutMobModel(int shippingAddressId, int orderId, int whereFromOrder)
        {
            return new CheckoutMobModel
            {
                ShippingAddressId = shippingAddressId,
                OrderId = orderId,
                WhereFromOrder = whereFromOrder,
            };
        }
        #endregion
        #region Properties
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Paymentmethod")]
        public virtual string Paymentmethod
        {
            get
            {
                return _Paymentmethod;
            }
            set
            {
                _Paymentmethod = value;
                OnPropertyChanged("Paymentmethod");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Paymentmethod;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ShippingMethod")]
        public virtual string ShippingMethod
        {
            get
            {
                return _ShippingMethod;
            }
            set
            {
                _ShippingMethod = value;
                OnPropertyChanged("ShippingMethod");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ShippingMethod;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Required(ErrorMessage="ShippingAddressId is required.")]
        [OriginalNameAttribute("ShippingAddressId")]
        public virtual int ShippingAddressId
        {
            get
            {
                return _ShippingAddressId;
            }
            set
            {
                _ShippingAddressId = value;
                OnPropertyChanged("ShippingAddressId");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ShippingAddressId;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Required(ErrorMessage="OrderId is required.")]
        [OriginalNameAttribute("OrderId")]
        public virtual int OrderId
        {
            get
            {
                return _OrderId;
            }
            set
            {
                _OrderId = value;
                OnPropertyChanged("OrderId");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _OrderId;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Required(ErrorMessage="WhereFromOrder is required.")]
        [OriginalNameAttribute("WhereFromOrder")]
        public virtual int WhereFromOrder
        {
            get
            {
                return _WhereFromOrder;
            }
            set
            {
                _WhereFromOrder = value;
                OnPropertyChanged("WhereFromOrder");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _WhereFromOrder;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Errors")]
        public virtual string Errors
        {
            get
            {
                return _Errors;
            }
            set
            {
                _Errors = value;
                OnPropertyChanged("Errors");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Errors;
    
        #endregion
    
        #region Changed Event Handler
        
        #pragma warning disable 67
    
        /// <summary>
        /// This event is raised when the value of the property is changed
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 67
        #endregion
        #region OnPropertyChanged
        
        /// <summary>
        /// This method is called when value for any property of this object is being changed
        /// </summary>
        /// <param name="property">The property name for which value is being changed</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
    ///<summary>
    ///There are no comments for DiscountMobModel in the schema.
    ///</summary>
    [OriginalNameAttribute("DiscountMobModel")]
    public class DiscountMobModel: INotifyPropertyChanged
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DiscountMobModel object.
        /// </summary>
        /// <param name="discountPercentage">Initial value of DiscountPercentage.</param>
        /// <param name="discountAmount">Initial value of DiscountAmount.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static DiscountMobModel CreateDiscountMobModel(decimal discountPercentage, decimal discountAmount)
        {
            return new DiscountMobModel
            {
                DiscountPercentage = discountPercentage,
                DiscountAmount = discountAmount,
            };
        }
        #endregion
        #region Properties
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Name")]
        public virtual string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("CouponCode")]
        public virtual string CouponCode
        {
            get
            {
                return _CouponCode;
            }
            set
            {
                _CouponCode = value;
                OnPropertyChanged("CouponCode");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CouponCode;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Required(ErrorMessage="DiscountPercentage is required.")]
        [OriginalNameAttribute("DiscountPercentage")]
        public virtual decimal DiscountPercentage
        {
            get
            {
                return _DiscountPercentage;
            }
            set
            {
                _DiscountPercentage = value;
                OnPropertyChanged("DiscountPercentage");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _DiscountPercentage;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Required(ErrorMessage="DiscountAmount is required.")]
        [OriginalNameAttribute("DiscountAmount")]
        public virtual decimal DiscountAmount
        {
            get
            {
                return _DiscountAmount;
            }
            set
            {
                _DiscountAmount = value;
                OnPropertyChanged("DiscountAmount");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _DiscountAmount;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("MaximumDiscountAmount")]
        public virtual Nullable<decimal> MaximumDiscountAmount
        {
            get
            {
                return _MaximumDiscountAmount;
            }
            set
            {
                _MaximumDiscountAmount = value;
                OnPropertyChanged("MaximumDiscountAmount");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<decimal> _MaximumDiscountAmount;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Errors")]
        public virtual string Errors
        {
            get
            {
                return _Errors;
            }
            set
            {
                _Errors = value;
                OnPropertyChanged("Errors");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Errors;
    
        #endregion
    
        #region Changed Event Handler
        
        #pragma warning disable 67
    
        /// <summary>
        /// This event is raised when the value of the property is changed
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 67
        #endregion
        #region OnPropertyChanged
        
        /// <summary>
        /// This method is called when value for any property of this object is being changed
        /// </summary>
        /// <param name="property">The property name for which value is being changed</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
    ///<summary>
    ///There are no comments for DiscountBoxMobModel in the schema.
    ///</summary>
    [OriginalNameAttribute("DiscountBoxMobModel")]
    public class DiscountBoxMobModel: INotifyPropertyChanged
    {
        #region Properties
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Id")]
        public virtual string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                OnPropertyChanged("Id");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Id;
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("CouponCode")]
        public virtual string CouponCode
        {
            get
            {
                return _CouponCode;
            }
            set
            {
                _CouponCode = value;
                OnPropertyChanged("CouponCode");
            }
        }
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CouponCode;
    
        #endregion
    
        #region Changed Event Handler
        
        #pragma warning disable 67
    
        /// <summary>
        /// This event is raised when the value of the property is changed
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 67
        #endregion
        #region OnPropertyChanged
        
        /// <summary>
        /// This method is called when value for any property of this object is being changed
        /// </summary>
        /// <param name="property">The property name for which value is being changed</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
