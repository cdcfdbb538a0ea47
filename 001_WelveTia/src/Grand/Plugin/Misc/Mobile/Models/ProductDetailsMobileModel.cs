using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Grand.Plugin.Misc.Mobile.Models
{
    [Key("Id")]
    [OriginalName("ProductDetailsMobileModel")]
    public partial class ProductDetailsMobileModel : BaseEntityType, INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Id;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Id")]
        public virtual int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                OnPropertyChanged("Id");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Name")]
        public virtual string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ShortDescription;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ShortDescription")]
        public virtual string ShortDescription
        {
            get { return _ShortDescription; }
            set
            {
                _ShortDescription = value;
                OnPropertyChanged("ShortDescription");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Albelio.Web.Models.Catalog.ProductPriceModel _ProductPrice;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ProductPrice")]
        public virtual global::Albelio.Web.Models.Catalog.ProductPriceModel ProductPrice
        {
            get { return _ProductPrice; }
            set
            {
                _ProductPrice = value;
                OnPropertyChanged("ProductPrice");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Albelio.Web.Models.Media.PictureModel _DefaultPictureModel;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DefaultPictureModel")]
        public virtual global::Albelio.Web.Models.Media.PictureModel DefaultPictureModel
        {
            get { return _DefaultPictureModel; }
            set
            {
                _DefaultPictureModel = value;
                OnPropertyChanged("DefaultPictureModel");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Albelio.Web.Models.Catalog.GiftCardModel _GiftCard;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("GiftCard")]
        public virtual global::Albelio.Web.Models.Catalog.GiftCardModel GiftCard
        {
            get { return _GiftCard; }
            set
            {
                _GiftCard = value;
                OnPropertyChanged("GiftCard");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Albelio.Web.Models.Catalog.AddToCartModel _AddToCart;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("AddToCart")]
        public virtual global::Albelio.Web.Models.Catalog.AddToCartModel AddToCart
        {
            get { return _AddToCart; }
            set
            {
                _AddToCart = value;
                OnPropertyChanged("AddToCart");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Albelio.Web.Models.Catalog.ProductReviewOverviewModel _ProductReviewOverview;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ProductReviewOverview")]
        public virtual global::Albelio.Web.Models.Catalog.ProductReviewOverviewModel ProductReviewOverview
        {
            get { return _ProductReviewOverview; }
            set
            {
                _ProductReviewOverview = value;
                OnPropertyChanged("ProductReviewOverview");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Catalog.ProductAttributeModel> _ProductAttributes = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Catalog.ProductAttributeModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ProductAttributes")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Catalog.ProductAttributeModel> ProductAttributes
        {
            get { return _ProductAttributes; }
            set
            {
                _ProductAttributes = value;
                OnPropertyChanged("ProductAttributes");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _ReleatedProduct = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ReleatedProduct")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> ReleatedProduct
        {
            get { return _ReleatedProduct; }
            set
            {
                _ReleatedProduct = value;
                OnPropertyChanged("ReleatedProduct");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsRental;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("IsRental")]
        public virtual bool IsRental
        {
            get { return _IsRental; }
            set
            {
                _IsRental = value;
                OnPropertyChanged("IsRental");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _StockQuantity;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("StockQuantity")]
        public virtual int StockQuantity
        {
            get { return _StockQuantity; }
            set
            {
                _StockQuantity = value;
                OnPropertyChanged("StockQuantity");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _OrderMaximumQuantity;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderMaximumQuantity")]
        public virtual int OrderMaximumQuantity
        {
            get { return _OrderMaximumQuantity; }
            set
            {
                _OrderMaximumQuantity = value;
                OnPropertyChanged("OrderMaximumQuantity");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _QuantityInCart;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("QuantityInCart")]
        public virtual int QuantityInCart
        {
            get { return _QuantityInCart; }
            set
            {
                _QuantityInCart = value;
                OnPropertyChanged("QuantityInCart");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _CartId;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CartId")]
        public virtual int CartId
        {
            get { return _CartId; }
            set
            {
                _CartId = value;
                OnPropertyChanged("CartId");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _WishListId;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("WishListId")]
        public virtual int WishListId
        {
            get { return _WishListId; }
            set
            {
                _WishListId = value;
                OnPropertyChanged("WishListId");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsAddedToWishList;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("IsAddedToWishList")]
        public virtual bool IsAddedToWishList
        {
            get { return _IsAddedToWishList; }
            set
            {
                _IsAddedToWishList = value;
                OnPropertyChanged("IsAddedToWishList");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _ShowAddToCart;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ShowAddToCart")]
        public virtual bool ShowAddToCart
        {
            get { return _ShowAddToCart; }
            set
            {
                _ShowAddToCart = value;
                OnPropertyChanged("ShowAddToCart");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _ShowAddQuantity;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ShowAddQuantity")]
        public virtual bool ShowAddQuantity
        {
            get { return _ShowAddQuantity; }
            set
            {
                _ShowAddQuantity = value;
                OnPropertyChanged("ShowAddQuantity");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _ShowQuantityPlus;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ShowQuantityPlus")]
        public virtual bool ShowQuantityPlus
        {
            get { return _ShowQuantityPlus; }
            set
            {
                _ShowQuantityPlus = value;
                OnPropertyChanged("ShowQuantityPlus");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _OutOfStock;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OutOfStock")]
        public virtual bool OutOfStock
        {
            get { return _OutOfStock; }
            set
            {
                _OutOfStock = value;
                OnPropertyChanged("OutOfStock");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
