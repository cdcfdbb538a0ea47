using Microsoft.OData.Client;
using Albelio.Web.Models.Catalog;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace Grand.Plugin.Misc.Mobile.Models
{
	/// <summary>
	/// There are no comments for CategoryMobileModel in the schema.
	/// </summary>
	[OriginalName("CategoryMobileModel")]
	public partial class CategoryMobileModel : INotifyPropertyChanged
	{
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private ProductPriceModel _ProductPrice;
		/// <summary>
		/// There are no comments for ProductPrice in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ProductPrice")]
		public virtual ProductPriceModel ProductPrice
		{
			get
			{
				return this._ProductPrice;
			}
			set
			{
				this._ProductPrice = value;
				this.OnPropertyChanged("ProductPrice");
			}
		}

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
		private int _ParentCategoryId;
		/// <summary>
		/// There are no comments for Property ParentCategoryId in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ParentCategoryId")]
		[Required(ErrorMessage = "ParentCategoryId is required.")]
		public virtual int ParentCategoryId
		{
			get
			{
				return this._ParentCategoryId;
			}
			set
			{
				this._ParentCategoryId = value;
				this.OnPropertyChanged("ParentCategoryId");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _Name;
		/// <summary>
		/// There are no comments for Property Name in the schema.
		/// </summary>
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
		private bool _AddedToWishList;
		/// <summary>
		/// There are no comments for Property AddedToWishList in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("AddedToWishList")]
		[Required(ErrorMessage = "AddedToWishList is required.")]
		public virtual bool AddedToWishList
		{
			get
			{
				return this._AddedToWishList;
			}
			set
			{
				this._AddedToWishList = value;
				this.OnPropertyChanged("AddedToWishList");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _WishListIcon;
		/// <summary>
		/// There are no comments for Property WishListIcon in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("WishListIcon")]
		public virtual string WishListIcon
		{
			get
			{
				return this._WishListIcon;
			}
			set
			{
				this._WishListIcon = value;
				this.OnPropertyChanged("WishListIcon");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _Description;
		/// <summary>
		/// There are no comments for Property Description in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("Description")]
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
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _ImageUrl;
		/// <summary>
		/// There are no comments for Property ImageUrl in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ImageUrl")]
		public virtual string ImageUrl
		{
			get
			{
				return this._ImageUrl;
			}
			set
			{
				this._ImageUrl = value;
				this.OnPropertyChanged("ImageUrl");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _FullSizeImageUrl;
		/// <summary>
		/// There are no comments for Property FullSizeImageUrl in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("FullSizeImageUrl")]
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
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _BannerImageUrl;
		/// <summary>
		/// There are no comments for Property BannerImageUrl in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("BannerImageUrl")]
		public virtual string BannerImageUrl
		{
			get
			{
				return this._BannerImageUrl;
			}
			set
			{
				this._BannerImageUrl = value;
				this.OnPropertyChanged("BannerImageUrl");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _BannerFullSizeImageUrl;
		/// <summary>
		/// There are no comments for Property BannerFullSizeImageUrl in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("BannerFullSizeImageUrl")]
		public virtual string BannerFullSizeImageUrl
		{
			get
			{
				return this._BannerFullSizeImageUrl;
			}
			set
			{
				this._BannerFullSizeImageUrl = value;
				this.OnPropertyChanged("BannerFullSizeImageUrl");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _IsPlaceHolder;
		/// <summary>
		/// There are no comments for Property IsPlaceHolder in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("IsPlaceHolder")]
		[Required(ErrorMessage = "IsPlaceHolder is required.")]
		public virtual bool IsPlaceHolder
		{
			get
			{
				return this._IsPlaceHolder;
			}
			set
			{
				this._IsPlaceHolder = value;
				this.OnPropertyChanged("IsPlaceHolder");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _AdultCategory;
		/// <summary>
		/// There are no comments for Property AdultCategory in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("AdultCategory")]
		[Required(ErrorMessage = "AdultCategory is required.")]
		public virtual bool AdultCategory
		{
			get
			{
				return this._AdultCategory;
			}
			set
			{
				this._AdultCategory = value;
				this.OnPropertyChanged("AdultCategory");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private DateTimeOffset? _EndFlashSale;
		/// <summary>
		/// There are no comments for Property EndFlashSale in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("EndFlashSale")]
		public virtual System.DateTimeOffset? EndFlashSale
		{
			get
			{
				return this._EndFlashSale;
			}
			set
			{
				this._EndFlashSale = value;
				this.OnPropertyChanged("EndFlashSale");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _MarkAsNew;
		/// <summary>
		/// There are no comments for Property MarkAsNew in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("MarkAsNew")]
		[Required(ErrorMessage = "MarkAsNew is required.")]
		public virtual bool MarkAsNew
		{
			get
			{
				return this._MarkAsNew;
			}
			set
			{
				this._MarkAsNew = value;
				this.OnPropertyChanged("MarkAsNew");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _SelectedCategory;
		/// <summary>
		/// There are no comments for Property SelectedCategory in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SelectedCategory")]
		[Required(ErrorMessage = "SelectedCategory is required.")]
		public virtual bool SelectedCategory
		{
			get
			{
				return this._SelectedCategory;
			}
			set
			{
				this._SelectedCategory = value;
				this.OnPropertyChanged("SelectedCategory");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int? _ParentCategory;
		/// <summary>
		/// There are no comments for Property ParentCategory in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ParentCategory")]
		public virtual Nullable<int> ParentCategory
		{
			get
			{
				return this._ParentCategory;
			}
			set
			{
				this._ParentCategory = value;
				this.OnPropertyChanged("ParentCategory");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int? _SubCategory;
		/// <summary>
		/// There are no comments for Property SubCategory in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("SubCategory")]
		public virtual Nullable<int> SubCategory
		{
			get
			{
				return this._SubCategory;
			}
			set
			{
				this._SubCategory = value;
				this.OnPropertyChanged("SubCategory");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _HasRelatedProduct;
		/// <summary>
		/// There are no comments for Property HasRelatedProduct in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("HasRelatedProduct")]
		[Required(ErrorMessage = "HasRelatedProduct is required.")]
		public virtual bool HasRelatedProduct
		{
			get
			{
				return this._HasRelatedProduct;
			}
			set
			{
				this._HasRelatedProduct = value;
				this.OnPropertyChanged("HasRelatedProduct");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _ButtonTitle;
		/// <summary>
		/// There are no comments for Property ButtonTitle in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ButtonTitle")]
		public virtual string ButtonTitle
		{
			get
			{
				return this._ButtonTitle;
			}
			set
			{
				this._ButtonTitle = value;
				this.OnPropertyChanged("ButtonTitle");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _BackgroundColor;
		/// <summary>
		/// There are no comments for Property BackgroundColor in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("BackgroundColor")]
		public virtual string BackgroundColor
		{
			get
			{
				return this._BackgroundColor;
			}
			set
			{
				this._BackgroundColor = value;
				this.OnPropertyChanged("BackgroundColor");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _FontColor;
		/// <summary>
		/// There are no comments for Property FontColor in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("FontColor")]
		public virtual string FontColor
		{
			get
			{
				return this._FontColor;
			}
			set
			{
				this._FontColor = value;
				this.OnPropertyChanged("FontColor");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private string _MeasruingUnitQuantity;
		/// <summary>
		/// There are no comments for Property MeasruingUnitQuantity in the schema.
		/// </summary>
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
		private int _Width;
		/// <summary>
		/// There are no comments for Property Width in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("Width")]
		[Required(ErrorMessage = "Width is required.")]
		public virtual int Width
		{
			get
			{
				return this._Width;
			}
			set
			{
				this._Width = value;
				this.OnPropertyChanged("Width");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _Heghit;
		/// <summary>
		/// There are no comments for Property Heghit in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("Heghit")]
		[Required(ErrorMessage = "Heghit is required.")]
		public virtual int Heghit
		{
			get
			{
				return this._Heghit;
			}
			set
			{
				this._Heghit = value;
				this.OnPropertyChanged("Heghit");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _RotationDiscount;
		/// <summary>
		/// There are no comments for Property RotationDiscount in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("RotationDiscount")]
		[Required(ErrorMessage = "RotationDiscount is required.")]
		public virtual int RotationDiscount
		{
			get
			{
				return this._RotationDiscount;
			}
			set
			{
				this._RotationDiscount = value;
				this.OnPropertyChanged("RotationDiscount");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _CartId;
		/// <summary>
		/// There are no comments for Property CartId in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("CartId")]
		[Required(ErrorMessage = "CartId is required.")]
		public virtual int CartId
		{
			get
			{
				return this._CartId;
			}
			set
			{
				this._CartId = value;
				this.OnPropertyChanged("CartId");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _QuantityInCart;
		/// <summary>
		/// There are no comments for Property QuantityInCart in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("QuantityInCart")]
		[Required(ErrorMessage = "QuantityInCart is required.")]
		public virtual int QuantityInCart
		{
			get
			{
				return this._QuantityInCart;
			}
			set
			{
				this._QuantityInCart = value;
				this.OnPropertyChanged("QuantityInCart");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _ShowAddQuantity;
		/// <summary>
		/// There are no comments for Property ShowAddQuantity in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ShowAddQuantity")]
		[Required(ErrorMessage = "ShowAddQuantity is required.")]
		public virtual bool ShowAddQuantity
		{
			get
			{
				return this._ShowAddQuantity;
			}
			set
			{
				this._ShowAddQuantity = value;
				this.OnPropertyChanged("ShowAddQuantity");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _ShowQuantityPlus;
		/// <summary>
		/// There are no comments for Property ShowQuantityPlus in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ShowQuantityPlus")]
		[Required(ErrorMessage = "ShowQuantityPlus is required.")]
		public virtual bool ShowQuantityPlus
		{
			get
			{
				return this._ShowQuantityPlus;
			}
			set
			{
				this._ShowQuantityPlus = value;
				this.OnPropertyChanged("ShowQuantityPlus");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _ShowAddToCart;
		/// <summary>
		/// There are no comments for Property ShowAddToCart in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("ShowAddToCart")]
		[Required(ErrorMessage = "ShowAddToCart is required.")]
		public virtual bool ShowAddToCart
		{
			get
			{
				return this._ShowAddToCart;
			}
			set
			{
				this._ShowAddToCart = value;
				this.OnPropertyChanged("ShowAddToCart");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _OrderMinimumQuantity;
		/// <summary>
		/// There are no comments for Property OrderMinimumQuantity in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("OrderMinimumQuantity")]
		[Required(ErrorMessage = "OrderMinimumQuantity is required.")]
		public virtual int OrderMinimumQuantity
		{
			get
			{
				return this._OrderMinimumQuantity;
			}
			set
			{
				this._OrderMinimumQuantity = value;
				this.OnPropertyChanged("OrderMinimumQuantity");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _OrderMaximumQuantity;
		/// <summary>
		/// There are no comments for Property OrderMaximumQuantity in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("OrderMaximumQuantity")]
		[Required(ErrorMessage = "OrderMaximumQuantity is required.")]
		public virtual int OrderMaximumQuantity
		{
			get
			{
				return this._OrderMaximumQuantity;
			}
			set
			{
				this._OrderMaximumQuantity = value;
				this.OnPropertyChanged("OrderMaximumQuantity");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private bool _OutOfStock;
		/// <summary>
		/// There are no comments for Property OutOfStock in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("OutOfStock")]
		[Required(ErrorMessage = "OutOfStock is required.")]
		public virtual bool OutOfStock
		{
			get
			{
				return this._OutOfStock;
			}
			set
			{
				this._OutOfStock = value;
				this.OnPropertyChanged("OutOfStock");
			}
		}
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		private int _StockQuantity;
		/// <summary>
		/// There are no comments for Property StockQuantity in the schema.
		/// </summary>
		[GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
		[OriginalName("StockQuantity")]
		[Required(ErrorMessage = "StockQuantity is required.")]
		public virtual int StockQuantity
		{
			get
			{
				return this._StockQuantity;
			}
			set
			{
				this._StockQuantity = value;
				this.OnPropertyChanged("StockQuantity");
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
		public static CategoryMobileModel CreateCategoryMobileModel(int parentCategoryId, bool addedToWishList, bool isPlaceHolder, bool adultCategory, bool markAsNew, bool selectedCategory, bool hasRelatedProduct, int width, int heghit, int rotationDiscount, int cartId, int quantityInCart, bool showAddQuantity, bool showQuantityPlus, bool showAddToCart, int orderMinimumQuantity, int orderMaximumQuantity, bool outOfStock, int stockQuantity)
		{
			CategoryMobileModel categoryMobileModel = new CategoryMobileModel();
			categoryMobileModel.ParentCategoryId = parentCategoryId;
			categoryMobileModel.AddedToWishList = addedToWishList;
			categoryMobileModel.IsPlaceHolder = isPlaceHolder;
			categoryMobileModel.AdultCategory = adultCategory;
			categoryMobileModel.MarkAsNew = markAsNew;
			categoryMobileModel.SelectedCategory = selectedCategory;
			categoryMobileModel.HasRelatedProduct = hasRelatedProduct;
			categoryMobileModel.Width = width;
			categoryMobileModel.Heghit = heghit;
			categoryMobileModel.RotationDiscount = rotationDiscount;
			categoryMobileModel.CartId = cartId;
			categoryMobileModel.QuantityInCart = quantityInCart;
			categoryMobileModel.ShowAddQuantity = showAddQuantity;
			categoryMobileModel.ShowQuantityPlus = showQuantityPlus;
			categoryMobileModel.ShowAddToCart = showAddToCart;
			categoryMobileModel.OrderMinimumQuantity = orderMinimumQuantity;
			categoryMobileModel.OrderMaximumQuantity = orderMaximumQuantity;
			categoryMobileModel.OutOfStock = outOfStock;
			categoryMobileModel.StockQuantity = stockQuantity;
			return categoryMobileModel;
		}
	}
}
