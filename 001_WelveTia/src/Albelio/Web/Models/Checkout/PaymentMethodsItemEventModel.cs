using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Checkout
{
	/// <summary>
	/// There are no comments for PaymentMethodsItemEventModel in the schema.
	/// </summary>
	[OriginalNameAttribute("PaymentMethodsItemEventModel")]
	public class PaymentMethodsItemEventModel : INotifyPropertyChanged
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new PaymentMethodsItemEventModel object.
		/// </summary>
		/// <param name="discount">Initial value of discount.</param>
		/// <param name="price">Initial value of price.</param>
		/// <param name="quantity">Initial value of quantity.</param>
		public static PaymentMethodsItemEventModel CreatePaymentMethodsItemEventModel(decimal discount, decimal price, int quantity)
		{
			// Only the numeric fields are set. The item_* strings stay null, and RequiredAttribute
			// on decimal and int can never fail, because value types are never null.
			return new PaymentMethodsItemEventModel
			{
				Discount = discount,
				Price = price,
				Quantity = quantity
			};
		}
		#endregion
		#region Primitive Properties
		/// <summary>
		/// There are no comments for item_id in the schema.
		/// </summary>
		[OriginalNameAttribute("item_id")]
		public virtual string Item_id
		{
			get
			{
				return this._Item_id;
			}
			set
			{
				this._Item_id = value;
				// Notifications in this type carry the schema names ("item_id", "discount",
				// "price", ...), not the C# property names. A handler that filters on PropertyName
				// must compare against the lowercase schema names.
				this.OnPropertyChanged("item_id");
			}
		}
		
		/// <summary>
		/// There are no comments for item_name in the schema.
		/// </summary>
		[OriginalNameAttribute("item_name")]
		public virtual string Item_name
		{
			get
			{
				return this._Item_name;
			}
			set
			{
				this._Item_name = value;
				this.OnPropertyChanged("item_name");
			}
		}
		
		/// <summary>
		/// There are no comments for discount in the schema.
		/// </summary>
		[OriginalNameAttribute("discount")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Discount is required.")]
		public virtual decimal Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				// There is no range check, so negative or zero discounts are stored as given.
				// Nothing here relates Discount to Price.
				this._Discount = value;
				this.OnPropertyChanged("discount");
			}
		}
		
		/// <summary>
		/// There are no comments for item_brand in the schema.
		/// </summary>
		[OriginalNameAttribute("item_brand")]
		public virtual string Item_brand
		{
			get
			{
				return this._Item_brand;
			}
			set
			{
				this._Item_brand = value;
				this.OnPropertyChanged("item_brand");
			}
		}
		
		/// <summary>
		/// There are no comments for item_category in the schema.
		/// </summary>
		[OriginalNameAttribute("item_category")]
		public virtual string Item_category
		{
			get
			{
				return this._Item_category;
			}
			set
			{
				this._Item_category = value;
				this.OnPropertyChanged("item_category");
			}
		}
		
		/// <summary>
		/// There are no comments for item_category2 in the schema.
		/// </summary>
		[OriginalNameAttribute("item_category2")]
		public virtual string Item_category2
		{
			get
			{
				return this._Item_category2;
			}
			set
			{
				this._Item_category2 = value;
				this.OnPropertyChanged("item_category2");
			}
		}
		
		/// <summary>
		/// There are no comments for item_category3 in the schema.
		/// </summary>
		[OriginalNameAttribute("item_category3")]
		public virtual string Item_category3
		{
			get
			{
				return this._Item_category3;
			}
			set
			{
				this._Item_category3 = value;
				this.OnPropertyChanged("item_category3");
			}
		}
		
		/// <summary>
		/// There are no comments for price in the schema.
		/// </summary>
		[OriginalNameAttribute("price")]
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
				// Price is stored per item as given. No line total is derived in this type, so
				// multiplying by Quantity is left to the caller.
				this.OnPropertyChanged("price");
			}
		}
		
		/// <summary>
		/// There are no comments for quantity in the schema.
		/// </summary>
		[OriginalNameAttribute("quantity")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Quantity is required.")]
		public virtual int Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				// There is no range check, so zero or negative quantities are accepted.
				this._Quantity = value;
				this.OnPropertyChanged("quantity");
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
			// PropertyChanged is null while nothing is subscribed. The check keeps the setters
			// from throwing NullReferenceException then.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
			}
		}
		#endregion
	
		#region Private Fields
	
		private string _Item_id;
		private string _Item_name;
		private decimal _Discount;
		private string _Item_brand;
		private string _Item_category;
		private string _Item_category2;
		private string _Item_category3;
		private decimal _Price;
		private int _Quantity;
		#endregion
	
	}
}
