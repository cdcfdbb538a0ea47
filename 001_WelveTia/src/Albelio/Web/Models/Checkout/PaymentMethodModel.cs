using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Checkout
{
	/// <summary>
	/// There are no comments for PaymentMethodModel in the schema.
	/// </summary>
	[OriginalNameAttribute("PaymentMethodModel")]
	public class PaymentMethodModel : INotifyPropertyChanged
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new PaymentMethodModel object.
		/// </summary>
		/// <param name="selected">Initial value of Selected.</param>
		public static PaymentMethodModel CreatePaymentMethodModel(bool selected)
		{
			// Only Selected is set. All string properties stay null until assigned.
			return new PaymentMethodModel
			{
				Selected = selected
			};
		}
		#endregion
		#region Primitive Properties
		/// <summary>
		/// There are no comments for PaymentMethodSystemName in the schema.
		/// </summary>
		[OriginalNameAttribute("PaymentMethodSystemName")]
		public virtual string PaymentMethodSystemName
		{
			get
			{
				return this._PaymentMethodSystemName;
			}
			set
			{
				this._PaymentMethodSystemName = value;
				this.OnPropertyChanged("PaymentMethodSystemName");
			}
		}
		
		/// <summary>
		/// There are no comments for Name in the schema.
		/// </summary>
		[OriginalNameAttribute("Name")]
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
		
		/// <summary>
		/// There are no comments for Description in the schema.
		/// </summary>
		[OriginalNameAttribute("Description")]
		public virtual string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				this._Description = value;
				this.OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// There are no comments for Fee in the schema.
		/// </summary>
		[OriginalNameAttribute("Fee")]
		public virtual string Fee
		{
			get
			{
				return this._Fee;
			}
			set
			{
				// The fee is a string, not a number, and stays null unless assigned.
				this._Fee = value;
				this.OnPropertyChanged("Fee");
			}
		}
		
		/// <summary>
		/// There are no comments for Selected in the schema.
		/// </summary>
		[OriginalNameAttribute("Selected")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Selected is required.")]
		public virtual bool Selected
		{
			get
			{
				return this._Selected;
			}
			set
			{
				// Setting Selected here touches only this instance. Nothing in this type clears
				// Selected on sibling methods, so more than one can be true at once.
				this._Selected = value;
				this.OnPropertyChanged("Selected");
			}
		}
		
		/// <summary>
		/// There are no comments for LogoUrl in the schema.
		/// </summary>
		[OriginalNameAttribute("LogoUrl")]
		public virtual string LogoUrl
		{
			get
			{
				return this._LogoUrl;
			}
			set
			{
				this._LogoUrl = value;
				this.OnPropertyChanged("LogoUrl");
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
				this._DynamicProperties = value;
				this.OnPropertyChanged("DynamicProperties");
			}
		}
		#endregion
	        #region Changed and ChangeFailed methods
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
			// PropertyChanged is null until a handler subscribes. Without this check the call
			// would throw NullReferenceException.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
			}
		}
		#endregion
	
		#region Private Fields
	
		private string _PaymentMethodSystemName;
		private string _Name;
		private string _Description;
		private string _Fee;
		private bool _Selected;
		private string _LogoUrl;
		/// <summary>
		/// This starts empty so the OData client has a container for undeclared members without a
		/// null check.
		/// </summary>
		private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();
		#endregion
	
	}
}
