using Microsoft.OData.Client;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace Grand.Plugin.Misc.Mobile.Models
{
	/// <summary>
	/// There are no comments for SpecificationAttributeOptionFilterModel in the schema.
	/// </summary>
	[OriginalName("SpecificationAttributeOptionFilterModel")]
	public partial class SpecificationAttributeOptionFilterModel : INotifyPropertyChanged
	{
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _Id;
		/// <summary>
		/// There are no comments for Property Id in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("Id")]
		public virtual string Id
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
		private string _SpecificationAttributeId;
		/// <summary>
		/// There are no comments for Property SpecificationAttributeId in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SpecificationAttributeId")]
		public virtual string SpecificationAttributeId
		{
			get
			{
				return this._SpecificationAttributeId;
			}
			set
			{
				this._SpecificationAttributeId = value;
				this.OnPropertyChanged("SpecificationAttributeId");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _SpecificationAttributeName;
		/// <summary>
		/// There are no comments for Property SpecificationAttributeName in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SpecificationAttributeName")]
		public virtual string SpecificationAttributeName
		{
			get
			{
				return this._SpecificationAttributeName;
			}
			set
			{
				this._SpecificationAttributeName = value;
				this.OnPropertyChanged("SpecificationAttributeName");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _SpecificationAttributeOptionColorRgb;
		/// <summary>
		/// There are no comments for Property SpecificationAttributeOptionColorRgb in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SpecificationAttributeOptionColorRgb")]
		public virtual string SpecificationAttributeOptionColorRgb
		{
			get
			{
				return this._SpecificationAttributeOptionColorRgb;
			}
			set
			{
				this._SpecificationAttributeOptionColorRgb = value;
				this.OnPropertyChanged("SpecificationAttributeOptionColorRgb");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _SpecificationAttributeDisplayOrder;
		/// <summary>
		/// There are no comments for Property SpecificationAttributeDisplayOrder in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SpecificationAttributeDisplayOrder")]
		[Required(ErrorMessage = "SpecificationAttributeDisplayOrder is required.")]
		public virtual int SpecificationAttributeDisplayOrder
		{
			get
			{
				return this._SpecificationAttributeDisplayOrder;
			}
			set
			{
				this._SpecificationAttributeDisplayOrder = value;
				this.OnPropertyChanged("SpecificationAttributeDisplayOrder");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _SpecificationAttributeOptionId;
		/// <summary>
		/// There are no comments for Property SpecificationAttributeOptionId in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SpecificationAttributeOptionId")]
		public virtual string SpecificationAttributeOptionId
		{
			get
			{
				return this._SpecificationAttributeOptionId;
			}
			set
			{
				this._SpecificationAttributeOptionId = value;
				this.OnPropertyChanged("SpecificationAttributeOptionId");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _SpecificationAttributeOptionName;
		/// <summary>
		/// There are no comments for Property SpecificationAttributeOptionName in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SpecificationAttributeOptionName")]
		public virtual string SpecificationAttributeOptionName
		{
			get
			{
				return this._SpecificationAttributeOptionName;
			}
			set
			{
				this._SpecificationAttributeOptionName = value;
				this.OnPropertyChanged("SpecificationAttributeOptionName");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _SpecificationAttributeOptionDisplayOrder;
		/// <summary>
		/// There are no comments for Property SpecificationAttributeOptionDisplayOrder in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SpecificationAttributeOptionDisplayOrder")]
		[Required(ErrorMessage = "SpecificationAttributeOptionDisplayOrder is required.")]
		public virtual int SpecificationAttributeOptionDisplayOrder
		{
			get
			{
				return this._SpecificationAttributeOptionDisplayOrder;
			}
			set
			{
				this._SpecificationAttributeOptionDisplayOrder = value;
				this.OnPropertyChanged("SpecificationAttributeOptionDisplayOrder");
			}
		}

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

		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		public static SpecificationAttributeOptionFilterModel CreateSpecificationAttributeOptionFilterModel(int specificationAttributeDisplayOrder, int specificationAttributeOptionDisplayOrder)
		{
			SpecificationAttributeOptionFilterModel specificationAttributeOptionFilterModel = new SpecificationAttributeOptionFilterModel();
			specificationAttributeOptionFilterModel.SpecificationAttributeDisplayOrder = specificationAttributeDisplayOrder;
			specificationAttributeOptionFilterModel.SpecificationAttributeOptionDisplayOrder = specificationAttributeOptionDisplayOrder;
			return specificationAttributeOptionFilterModel;
		}
	}
}
