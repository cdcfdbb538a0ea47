using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Grand.Plugin.Misc.Mobile.Models
{
    [Key("Id")]
    [OriginalName("MobileHomePageModel")]
    public partial class MobileHomePageModel : BaseEntityType, INotifyPropertyChanged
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
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Sliders.SliderModel> _Sliders = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Sliders.SliderModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Sliders")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Sliders.SliderModel> Sliders
        {
            get { return _Sliders; }
            set
            {
                _Sliders = value;
                OnPropertyChanged("Sliders");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Sliders.SliderModel> _HomepageCertification = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Sliders.SliderModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("HomepageCertification")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Sliders.SliderModel> HomepageCertification
        {
            get { return _HomepageCertification; }
            set
            {
                _HomepageCertification = value;
                OnPropertyChanged("HomepageCertification");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _HomepageCategoriesTop = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("HomepageCategoriesTop")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> HomepageCategoriesTop
        {
            get { return _HomepageCategoriesTop; }
            set
            {
                _HomepageCategoriesTop = value;
                OnPropertyChanged("HomepageCategoriesTop");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _HomepageCategories = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("HomepageCategories")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> HomepageCategories
        {
            get { return _HomepageCategories; }
            set
            {
                _HomepageCategories = value;
                OnPropertyChanged("HomepageCategories");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Areas.Admin.Models.Discounts.DiscountModel> _HomepageDiscounts = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Areas.Admin.Models.Discounts.DiscountModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("HomepageDiscounts")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Areas.Admin.Models.Discounts.DiscountModel> HomepageDiscounts
        {
            get { return _HomepageDiscounts; }
            set
            {
                _HomepageDiscounts = value;
                OnPropertyChanged("HomepageDiscounts");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _TopProducts = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("TopProducts")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> TopProducts
        {
            get { return _TopProducts; }
            set
            {
                _TopProducts = value;
                OnPropertyChanged("TopProducts");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _HomepageProducts = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("HomepageProducts")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> HomepageProducts
        {
            get { return _HomepageProducts; }
            set
            {
                _HomepageProducts = value;
                OnPropertyChanged("HomepageProducts");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _ProductsFlashSale = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ProductsFlashSale")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> ProductsFlashSale
        {
            get { return _ProductsFlashSale; }
            set
            {
                _ProductsFlashSale = value;
                OnPropertyChanged("ProductsFlashSale");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _BestSellerProducts = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("BestSellerProducts")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> BestSellerProducts
        {
            get { return _BestSellerProducts; }
            set
            {
                _BestSellerProducts = value;
                OnPropertyChanged("BestSellerProducts");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> _NewArrivalProducts = new System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("NewArrivalProducts")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Grand.Plugin.Misc.Mobile.Models.CategoryMobileModel> NewArrivalProducts
        {
            get { return _NewArrivalProducts; }
            set
            {
                _NewArrivalProducts = value;
                OnPropertyChanged("NewArrivalProducts");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset? _EndFlashSale;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("EndFlashSale")]
        public virtual System.DateTimeOffset? EndFlashSale
        {
            get { return _EndFlashSale; }
            set
            {
                _EndFlashSale = value;
                OnPropertyChanged("EndFlashSale");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _FreeShippingOverXEnabled;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("FreeShippingOverXEnabled")]
        public virtual bool FreeShippingOverXEnabled
        {
            get { return _FreeShippingOverXEnabled; }
            set
            {
                _FreeShippingOverXEnabled = value;
                OnPropertyChanged("FreeShippingOverXEnabled");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _FreeShippingOverXValue;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("FreeShippingOverXValue")]
        public virtual decimal FreeShippingOverXValue
        {
            get { return _FreeShippingOverXValue; }
            set
            {
                _FreeShippingOverXValue = value;
                OnPropertyChanged("FreeShippingOverXValue");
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
