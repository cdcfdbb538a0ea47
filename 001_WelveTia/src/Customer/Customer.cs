/*
 * Holds one customer record as a client-side OData entity. It has a set of typed properties keyed
 * by Id, each backed by a private field, plus a static factory that fills every non-nullable
 * property in one call. Every setter stores its value and then calls OnPropertyChanged with the
 * property's name. That raises PropertyChanged through INotifyPropertyChanged, so subscribers
 * learn which member was assigned. No setter validates or compares values, so the only shared
 * state is the backing fields and the event's subscriber list. Strings and nullable values stay
 * null unless a caller assigns them after creation.
 */
namespace Customer
{
    /// <summary>
    /// There are no comments for Customer in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [global::Microsoft.OData.Client.KeyAttribute("Id")]
    [global::Microsoft.OData.Client.OriginalNameAttribute("Customer")]
    public class Customer : global::Microsoft.OData.Client.BaseEntityType, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="customerGuid">Initial value of CustomerGuid.</param>
        /// <param name="isActive">Initial value of IsActive.</param>
        /// <param name="isTaxExempt">Initial value of IsTaxExempt.</param>
        /// <param name="affiliateId">Initial value of AffiliateId.</param>
        /// <param name="vendorId">Initial value of VendorId.</param>
        /// <param name="hasShoppingCartItems">Initial value of HasShoppingCartItems.</param>
        /// <param name="requireReLogin">Initial value of RequireReLogin.</param>
        /// <param name="failedLoginAttempts">Initial value of FailedLoginAttempts.</param>
        /// <param name="active">Initial value of Active.</param>
        /// <param name="deleted">Initial value of Deleted.</param>
        /// <param name="isSystemAccount">Initial value of IsSystemAccount.</param>
        /// <param name="createdOnUtc">Initial value of CreatedOnUtc.</param>
        /// <param name="lastActivityDateUtc">Initial value of LastActivityDateUtc.</param>
        /// <param name="registeredInStoreId">Initial value of RegisteredInStoreId.</param>
        /// <param name="ID">Initial value of Id.</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        public static global::Customer.Customer CreateCustomer(global::System.Guid customerGuid, bool isActive, bool isTaxExempt, int affiliateId, int vendorId, bool hasShoppingCartItems, bool requireReLogin, int failedLoginAttempts, bool active, bool deleted, bool isSystemAccount, global::System.DateTimeOffset createdOnUtc, global::System.DateTimeOffset lastActivityDateUtc, int registeredInStoreId, int ID)
        {
            // The fifteen parameters are exactly the properties marked Required, which are all
            // value types, while the seven string properties and four nullable properties are not
            // taken and remain null. The parameter ID feeds Id, the key named in KeyAttribute.
            // Each assignment in the initializer runs a setter and so OnPropertyChanged, but no
            // handler can have subscribed to the new object yet, so no event is raised. For
            // example, CreateCustomer(g, true, false, 0, 0, ...) returns a customer with
            // AffiliateId 0 and Email null.
            return new global::Customer.Customer { CustomerGuid = customerGuid, IsActive = isActive, IsTaxExempt = isTaxExempt, AffiliateId = affiliateId, VendorId = vendorId, HasShoppingCartItems = hasShoppingCartItems, RequireReLogin = requireReLogin, FailedLoginAttempts = failedLoginAttempts, Active = active, Deleted = deleted, IsSystemAccount = isSystemAccount, CreatedOnUtc = createdOnUtc, LastActivityDateUtc = lastActivityDateUtc, RegisteredInStoreId = registeredInStoreId, Id = ID };
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property CustomerGuid in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("CustomerGuid")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="CustomerGuid is required.")]
        public virtual global::System.Guid CustomerGuid
        {
            // Reads return the backing field directly; nothing is computed or cached, and reading
            // never raises PropertyChanged.
            get
            {
                return this._CustomerGuid;
            }
            set
            {
                // The value is stored before the notification is sent, so a handler that reads
                // CustomerGuid back sees the newly assigned value rather than the previous one.
                this._CustomerGuid = value;
                // The string passed must match the property name exactly. The
                // OriginalNameAttribute above uses the same text as the service-side name, so the
                // CLR name, the service name and the event name are one string here. Renaming the
                // property without updating this literal would tell subscribers about a member
                // that does not exist.
                this.OnPropertyChanged("CustomerGuid");
            }
        }
        /// <summary>
        /// Backing storage for CustomerGuid. Code inside the class that wrote this field directly
        /// would skip OnPropertyChanged, so subscribers only hear about assignments made through
        /// the property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private global::System.Guid _CustomerGuid;
        
        /// <summary>
        /// There are no comments for Property Username in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Username")]
        public virtual string Username
        {
            get
            {
                return this._Username;
            }
            set
            {
                // There is no check that the value differs from the current one, so assigning the
                // same string again still raises PropertyChanged.
                this._Username = value;
                this.OnPropertyChanged("Username");
            }
        }
        /// <summary>
        /// Username is neither Required nor set by CreateCustomer, so it stays null until assigned,
        /// and the setter accepts null without complaint.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private string _Username;
        
        /// <summary>
        /// There are no comments for Property IsActive in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("IsActive")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="IsActive is required.")]
        public virtual bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                // The RequiredAttribute above cannot reject a bool under DataAnnotations
                // validation, because a boxed value type is never null. Any true or false value
                // passes, and this setter accepts both without checks.
                this._IsActive = value;
                this.OnPropertyChanged("IsActive");
            }
        }
        /// <summary>
        /// IsActive and Active are separate fields with separate notifications. Nothing in this
        /// class keeps them in step, so setting one leaves the other unchanged.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private bool _IsActive;
        
        /// <summary>
        /// There are no comments for Property Email in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Email")]
        public virtual string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                // Stored as given with no format, length or trimming check; an empty string and
                // null are both kept as they are.
                this._Email = value;
                this.OnPropertyChanged("Email");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private string _Email;
        
        /// <summary>
        /// There are no comments for Property CustomerCode in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("CustomerCode")]
        public virtual string CustomerCode
        {
            get
            {
                return this._CustomerCode;
            }
            set
            {
                this._CustomerCode = value;
                // As in every setter here, the notification runs after the store, so if a handler
                // throws, the exception leaves this setter with the new code already in place.
                this.OnPropertyChanged("CustomerCode");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private string _CustomerCode;
        
        /// <summary>
        /// There are no comments for Property EmailToRevalidate in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("EmailToRevalidate")]
        public virtual string EmailToRevalidate
        {
            get
            {
                return this._EmailToRevalidate;
            }
            set
            {
                // Independent of Email: assigning here does not touch _Email, and Email's setter
                // does not clear or compare this value.
                this._EmailToRevalidate = value;
                this.OnPropertyChanged("EmailToRevalidate");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private string _EmailToRevalidate;
        
        /// <summary>
        /// There are no comments for Property AdminComment in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("AdminComment")]
        public virtual string AdminComment
        {
            get
            {
                return this._AdminComment;
            }
            set
            {
                this._AdminComment = value;
                this.OnPropertyChanged("AdminComment");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private string _AdminComment;
        
        /// <summary>
        /// There are no comments for Property IsTaxExempt in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("IsTaxExempt")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="IsTaxExempt is required.")]
        public virtual bool IsTaxExempt
        {
            get
            {
                return this._IsTaxExempt;
            }
            set
            {
                // Stored as a plain flag; this class does no tax calculation and never reads the
                // field except through its getter.
                this._IsTaxExempt = value;
                this.OnPropertyChanged("IsTaxExempt");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private bool _IsTaxExempt;
        
        /// <summary>
        /// There are no comments for Property AffiliateId in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("AffiliateId")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="AffiliateId is required.")]
        public virtual int AffiliateId
        {
            get
            {
                return this._AffiliateId;
            }
            set
            {
                // Any int is accepted, including zero and negative numbers; no range or existence
                // check happens here.
                this._AffiliateId = value;
                this.OnPropertyChanged("AffiliateId");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private int _AffiliateId;
        
        /// <summary>
        /// There are no comments for Property VendorId in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("VendorId")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="VendorId is required.")]
        public virtual int VendorId
        {
            get
            {
                return this._VendorId;
            }
            set
            {
                // Like AffiliateId, this is a required int that the factory always sets, but the
                // setter puts no limit on its value.
                this._VendorId = value;
                this.OnPropertyChanged("VendorId");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private int _VendorId;
        
        /// <summary>
        /// There are no comments for Property HasShoppingCartItems in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("HasShoppingCartItems")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="HasShoppingCartItems is required.")]
        public virtual bool HasShoppingCartItems
        {
            get
            {
                return this._HasShoppingCartItems;
            }
            set
            {
                // A plain flag set by the caller. The class holds no cart data, so nothing here
                // recomputes or checks it against anything.
                this._HasShoppingCartItems = value;
                this.OnPropertyChanged("HasShoppingCartItems");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private bool _HasShoppingCartItems;
        
        /// <summary>
        /// There are no comments for Property RequireReLogin in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("RequireReLogin")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="RequireReLogin is required.")]
        public virtual bool RequireReLogin
        {
            get
            {
                return this._RequireReLogin;
            }
            set
            {
                // A stored flag only; nothing in this class reads it or acts on it.
                this._RequireReLogin = value;
                this.OnPropertyChanged("RequireReLogin");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private bool _RequireReLogin;
        
        /// <summary>
        /// There are no comments for Property FailedLoginAttempts in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("FailedLoginAttempts")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="FailedLoginAttempts is required.")]
        public virtual int FailedLoginAttempts
        {
            get
            {
                return this._FailedLoginAttempts;
            }
            set
            {
                // Stores whatever count the caller supplies. The class never increments, resets or
                // caps it, and because it is an int, negative values are accepted.
                this._FailedLoginAttempts = value;
                this.OnPropertyChanged("FailedLoginAttempts");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private int _FailedLoginAttempts;
        
        /// <summary>
        /// There are no comments for Property CannotLoginUntilDateUtc in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("CannotLoginUntilDateUtc")]
        public virtual global::System.Nullable<global::System.DateTimeOffset> CannotLoginUntilDateUtc
        {
            get
            {
                return this._CannotLoginUntilDateUtc;
            }
            set
            {
                // Nullable, so null is a valid stored value distinct from any date. It is not a
                // factory parameter, so a customer built by CreateCustomer starts with null here.
                this._CannotLoginUntilDateUtc = value;
                this.OnPropertyChanged("CannotLoginUntilDateUtc");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private global::System.Nullable<global::System.DateTimeOffset> _CannotLoginUntilDateUtc;
        
        /// <summary>
        /// There are no comments for Property Active in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Active")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Active is required.")]
        public virtual bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                // Active is stored independently of Deleted and IsActive. No combination of the
                // three is rejected, so callers that need them consistent must set each one.
                this._Active = value;
                this.OnPropertyChanged("Active");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private bool _Active;
        
        /// <summary>
        /// There are no comments for Property Deleted in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Deleted")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Deleted is required.")]
        public virtual bool Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                // Setting Deleted to true only changes this field and raises its notification; no
                // other property is cleared or altered.
                this._Deleted = value;
                this.OnPropertyChanged("Deleted");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private bool _Deleted;
        
        /// <summary>
        /// There are no comments for Property IsSystemAccount in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("IsSystemAccount")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="IsSystemAccount is required.")]
        public virtual bool IsSystemAccount
        {
            get
            {
                return this._IsSystemAccount;
            }
            set
            {
                // SystemName is a separate nullable string, and setting IsSystemAccount to true
                // neither requires nor fills it.
                this._IsSystemAccount = value;
                this.OnPropertyChanged("IsSystemAccount");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private bool _IsSystemAccount;
        
        /// <summary>
        /// There are no comments for Property SystemName in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("SystemName")]
        public virtual string SystemName
        {
            get
            {
                return this._SystemName;
            }
            set
            {
                this._SystemName = value;
                this.OnPropertyChanged("SystemName");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private string _SystemName;
        
        /// <summary>
        /// There are no comments for Property LastIpAddress in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("LastIpAddress")]
        public virtual string LastIpAddress
        {
            get
            {
                return this._LastIpAddress;
            }
            set
            {
                // Kept as an unparsed string; no address syntax is checked, and an empty string is
                // stored as is.
                this._LastIpAddress = value;
                this.OnPropertyChanged("LastIpAddress");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private string _LastIpAddress;
        
        /// <summary>
        /// There are no comments for Property CreatedOnUtc in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("CreatedOnUtc")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="CreatedOnUtc is required.")]
        public virtual global::System.DateTimeOffset CreatedOnUtc
        {
            get
            {
                return this._CreatedOnUtc;
            }
            set
            {
                // DateTimeOffset carries its own offset, and the setter does not convert it to
                // UTC. A value given at +02:00 is stored with that offset.
                this._CreatedOnUtc = value;
                this.OnPropertyChanged("CreatedOnUtc");
            }
        }
        /// <summary>
        /// When a Customer is built with new instead of CreateCustomer, this field holds
        /// default(DateTimeOffset), which is DateTimeOffset.MinValue with a zero offset, until it
        /// is assigned.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private global::System.DateTimeOffset _CreatedOnUtc;
        
        /// <summary>
        /// There are no comments for Property LastLoginDateUtc in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("LastLoginDateUtc")]
        public virtual global::System.Nullable<global::System.DateTimeOffset> LastLoginDateUtc
        {
            get
            {
                return this._LastLoginDateUtc;
            }
            set
            {
                // Unlike LastActivityDateUtc this is nullable, so the absence of a login can be
                // stored as null, while the activity time always holds some value.
                this._LastLoginDateUtc = value;
                this.OnPropertyChanged("LastLoginDateUtc");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private global::System.Nullable<global::System.DateTimeOffset> _LastLoginDateUtc;
        
        /// <summary>
        /// There are no comments for Property LastActivityDateUtc in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("LastActivityDateUtc")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="LastActivityDateUtc is required.")]
        public virtual global::System.DateTimeOffset LastActivityDateUtc
        {
            get
            {
                return this._LastActivityDateUtc;
            }
            set
            {
                // No ordering against CreatedOnUtc or LastLoginDateUtc is enforced; an earlier
                // time than creation is stored without complaint.
                this._LastActivityDateUtc = value;
                this.OnPropertyChanged("LastActivityDateUtc");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private global::System.DateTimeOffset _LastActivityDateUtc;
        
        /// <summary>
        /// There are no comments for Property RegisteredInStoreId in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("RegisteredInStoreId")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="RegisteredInStoreId is required.")]
        public virtual int RegisteredInStoreId
        {
            get
            {
                return this._RegisteredInStoreId;
            }
            set
            {
                // A required int taken by the factory; as with the other id values, no range check
                // is made.
                this._RegisteredInStoreId = value;
                this.OnPropertyChanged("RegisteredInStoreId");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private int _RegisteredInStoreId;
        
        /// <summary>
        /// There are no comments for Property BillingAddressId in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("BillingAddressId")]
        public virtual global::System.Nullable<int> BillingAddressId
        {
            get
            {
                return this._BillingAddressId;
            }
            set
            {
                // Only an id is kept, since the class holds no address object. Null means no
                // billing address is recorded.
                this._BillingAddressId = value;
                this.OnPropertyChanged("BillingAddressId");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private global::System.Nullable<int> _BillingAddressId;
        
        /// <summary>
        /// There are no comments for Property ShippingAddressId in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("ShippingAddressId")]
        public virtual global::System.Nullable<int> ShippingAddressId
        {
            get
            {
                return this._ShippingAddressId;
            }
            set
            {
                // Independent of BillingAddressId: the same id may be stored in both, and neither
                // setter compares them.
                this._ShippingAddressId = value;
                this.OnPropertyChanged("ShippingAddressId");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private global::System.Nullable<int> _ShippingAddressId;
        
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        [global::Microsoft.OData.Client.OriginalNameAttribute("Id")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Id is required.")]
        public virtual int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Id is the entity key declared by KeyAttribute on the class, so it is the value
                // the OData client uses to identify this customer. The setter still allows it to
                // change at any time and only raises PropertyChanged.
                this._Id = value;
                this.OnPropertyChanged("Id");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        private int _Id;
        #endregion

        /// <summary>
        /// this event is raised when a property is set.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// this method is called when the value of any property is changed.
        /// </summary>
        /// <param name="property">This is name of property which value is changed.</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "" + "#VersionNumber#" + "")]
        protected virtual void OnPropertyChanged(string property) {
            // PropertyChanged is null while no handler is attached, and invoking a null delegate
            // throws NullReferenceException. This check lets setters run on objects nobody
            // observes, including every assignment made inside CreateCustomer. The method is
            // virtual, so a subclass can override it to add work on every property change.
            if ((this.PropertyChanged != null)) {
                // The sender is this customer, and the event arguments carry only the property
                // name, not the old or new value. Handlers that need the value read it from the
                // property, which already holds it because each setter assigns its field first.
                // Handlers run synchronously on the thread that called the setter, in subscription
                // order, so an exception from one stops later handlers and surfaces from the
                // setter call.
                this.PropertyChanged((this), new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
}
