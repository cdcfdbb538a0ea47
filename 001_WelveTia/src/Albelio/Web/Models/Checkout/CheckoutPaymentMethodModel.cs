using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Checkout
{
	/// <summary>
	/// There are no comments for CheckoutPaymentMethodModel in the schema.
	/// </summary>
	[OriginalNameAttribute("CheckoutPaymentMethodModel")]
	public class CheckoutPaymentMethodModel : INotifyPropertyChanged
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new CheckoutPaymentMethodModel object.
		/// </summary>
		public static CheckoutPaymentMethodModel CreateCheckoutPaymentMethodModel(bool displayRewardPoints, int rewardPointsBalance, bool disableWallet, bool rewardPointsEnoughToPayForOrder, bool walletAmountEnoughToPayForOrder, bool useRewardPoints, bool useWallet)
		{
			// Only the reward-point and wallet flags and the balance are set here. PaymentMethods
			// and ItemsEventMethodCheckout keep their empty collections, and RewardPointsAmount
			// and WalletAmount stay null. The setters do run, but nothing can have subscribed to
			// PropertyChanged yet, so no handler sees these notifications.
			return new CheckoutPaymentMethodModel
			{
				DisplayRewardPoints = displayRewardPoints,
				RewardPointsBalance = rewardPointsBalance,
				DisableWallet = disableWallet,
				RewardPointsEnoughToPayForOrder = rewardPointsEnoughToPayForOrder,
				WalletAmountEnoughToPayForOrder = walletAmountEnoughToPayForOrder,
				UseRewardPoints = useRewardPoints,
				UseWallet = useWallet
			};
		}
		#endregion
		#region Complex Properties
		/// <summary>
		/// There are no comments for PaymentMethods in the schema.
		/// </summary>
		[OriginalNameAttribute("PaymentMethods")]
		public virtual ObservableCollection<PaymentMethodModel> PaymentMethods
		{
			get
			{
				return this._PaymentMethods;
			}
			set
			{
				// This swaps in a whole new collection, and null is accepted too. Handlers
				// attached to the old collection's CollectionChanged keep watching the old
				// instance. Only this PropertyChanged tells them to re-attach to the new one.
				this._PaymentMethods = value;
				this.OnPropertyChanged("PaymentMethods");
			}
		}
		
		/// <summary>
		/// There are no comments for ItemsEventMethodCheckout in the schema.
		/// </summary>
		[OriginalNameAttribute("ItemsEventMethodCheckout")]
		public virtual ObservableCollection<PaymentMethodsItemEventModel> ItemsEventMethodCheckout
		{
			get
			{
				return this._ItemsEventMethodCheckout;
			}
			set
			{
				// Like PaymentMethods, this replaces the collection instance. Listeners on the old
				// collection's CollectionChanged must re-attach when this notification fires.
				this._ItemsEventMethodCheckout = value;
				this.OnPropertyChanged("ItemsEventMethodCheckout");
			}
		}
		#endregion
		#region Primitive Properties
		/// <summary>
		/// There are no comments for DisplayRewardPoints in the schema.
		/// </summary>
		[OriginalNameAttribute("DisplayRewardPoints")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="DisplayRewardPoints is required.")]
		public virtual bool DisplayRewardPoints
		{
			// RequiredAttribute on a bool never fails. A value type can't be null, so false passes
			// validation just as true does. The same holds for the int below.
			get
			{
				return this._DisplayRewardPoints;
			}
			set
			{
				// Every setter in this type raises PropertyChanged on each assignment, even when
				// the new value equals the old one.
				this._DisplayRewardPoints = value;
				this.OnPropertyChanged("DisplayRewardPoints");
			}
		}
		
		/// <summary>
		/// There are no comments for RewardPointsBalance in the schema.
		/// </summary>
		[OriginalNameAttribute("RewardPointsBalance")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="RewardPointsBalance is required.")]
		public virtual int RewardPointsBalance
		{
			get
			{
				return this._RewardPointsBalance;
			}
			set
			{
				// There is no range check, so zero and negative balances are stored as given.
				this._RewardPointsBalance = value;
				this.OnPropertyChanged("RewardPointsBalance");
			}
		}
		
		/// <summary>
		/// There are no comments for RewardPointsAmount in the schema.
		/// </summary>
		[OriginalNameAttribute("RewardPointsAmount")]
		public virtual string RewardPointsAmount
		{
			get
			{
				return this._RewardPointsAmount;
			}
			set
			{
				// This amount is held as a string, not a number. It is null until assigned, and
				// the factory never assigns it.
				this._RewardPointsAmount = value;
				this.OnPropertyChanged("RewardPointsAmount");
			}
		}
		
		/// <summary>
		/// There are no comments for WalletAmount in the schema.
		/// </summary>
		[OriginalNameAttribute("WalletAmount")]
		public virtual string WalletAmount
		{
			get
			{
				return this._WalletAmount;
			}
			set
			{
				this._WalletAmount = value;
				this.OnPropertyChanged("WalletAmount");
			}
		}
		
		/// <summary>
		/// There are no comments for DisableWallet in the schema.
		/// </summary>
		[OriginalNameAttribute("DisableWallet")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="DisableWallet is required.")]
		public virtual bool DisableWallet
		{
			get
			{
				return this._DisableWallet;
			}
			set
			{
				this._DisableWallet = value;
				this.OnPropertyChanged("DisableWallet");
			}
		}
		
		/// <summary>
		/// There are no comments for RewardPointsEnoughToPayForOrder in the schema.
		/// </summary>
		[OriginalNameAttribute("RewardPointsEnoughToPayForOrder")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="RewardPointsEnoughToPayForOrder is required.")]
		public virtual bool RewardPointsEnoughToPayForOrder
		{
			get
			{
				return this._RewardPointsEnoughToPayForOrder;
			}
			set
			{
				this._RewardPointsEnoughToPayForOrder = value;
				this.OnPropertyChanged("RewardPointsEnoughToPayForOrder");
			}
		}
		
		/// <summary>
		/// There are no comments for WalletAmountEnoughToPayForOrder in the schema.
		/// </summary>
		[OriginalNameAttribute("WalletAmountEnoughToPayForOrder")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="WalletAmountEnoughToPayForOrder is required.")]
		public virtual bool WalletAmountEnoughToPayForOrder
		{
			get
			{
				return this._WalletAmountEnoughToPayForOrder;
			}
			set
			{
				this._WalletAmountEnoughToPayForOrder = value;
				this.OnPropertyChanged("WalletAmountEnoughToPayForOrder");
			}
		}
		
		/// <summary>
		/// There are no comments for UseRewardPoints in the schema.
		/// </summary>
		[OriginalNameAttribute("UseRewardPoints")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="UseRewardPoints is required.")]
		public virtual bool UseRewardPoints
		{
			get
			{
				return this._UseRewardPoints;
			}
			set
			{
				this._UseRewardPoints = value;
				this.OnPropertyChanged("UseRewardPoints");
			}
		}
		
		/// <summary>
		/// There are no comments for UseWallet in the schema.
		/// </summary>
		[OriginalNameAttribute("UseWallet")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="UseWallet is required.")]
		public virtual bool UseWallet
		{
			get
			{
				return this._UseWallet;
			}
			set
			{
				this._UseWallet = value;
				this.OnPropertyChanged("UseWallet");
			}
		}
		
		#endregion
		#region Dynamic Properties
		/// <summary>
		/// Dictionary of dynamic properties that do not have a defined type in the schema.
		/// </summary>
		[OriginalNameAttribute("DynamicProperties")]
		[global::Microsoft.OData.Client.ContainerProperty]
		public virtual global::System.Collections.Generic.IDictionary<string, object> DynamicProperties
		{
			get
			{
				return this._DynamicProperties;
			}
			set
			{
				// The OData client puts members that the schema does not declare into this
				// container. It starts as an empty dictionary, and the setter accepts any
				// instance, null included.
				this._DynamicProperties = value;
				this.OnPropertyChanged("DynamicProperties");
			}
		}
		#endregion
	        #region Changed and Chan  ging methods
		/// <summary>
		/// Event fired when any property of this type is (about to be) changed.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
			
		/// <summary>
		/// Called when any property of this type is (about to be) changed.
		/// </summary>
		/// <param name="property">Property that is (about to be) changed.</param>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		protected virtual void OnPropertyChanged(string property)
		{
			// The event field is null while nothing is subscribed. Invoking it without this check
			// would throw NullReferenceException.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
			}
		}
		#endregion
	
		#region Private Fields
	
		/// <summary>
		/// These initializers make the collection getters return empty, non-null collections unless
		/// a caller assigns null.
		/// </summary>
		private ObservableCollection<PaymentMethodModel> _PaymentMethods = new ObservableCollection<PaymentMethodModel>();
		private ObservableCollection<PaymentMethodsItemEventModel> _ItemsEventMethodCheckout = new ObservableCollection<PaymentMethodsItemEventModel>();
		private bool _DisplayRewardPoints;
		private int _RewardPointsBalance;
		private string _RewardPointsAmount;
		private string _WalletAmount;
		private bool _DisableWallet;
		private bool _RewardPointsEnoughToPayForOrder;
		private bool _WalletAmountEnoughToPayForOrder;
		private bool _UseRewardPoints;
		private bool _UseWallet;
		private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();
		#endregion
	
	}
}
