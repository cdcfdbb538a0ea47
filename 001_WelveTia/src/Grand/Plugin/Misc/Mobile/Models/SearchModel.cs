using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Grand.Plugin.Misc.Mobile.Models
{
    [OriginalName("SearchModel")]
    public partial class SearchModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Keywords;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Keywords")]
        public virtual string Keywords
        {
            get { return _Keywords; }
            set
            {
                _Keywords = value;
                OnPropertyChanged("Keywords");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<int> _CategoryIds = new System.Collections.ObjectModel.ObservableCollection<int>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CategoryIds")]
        public virtual System.Collections.ObjectModel.ObservableCollection<int> CategoryIds
        {
            get { return _CategoryIds; }
            set
            {
                _CategoryIds = value;
                OnPropertyChanged("CategoryIds");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ManufacturerId;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ManufacturerId")]
        public virtual int ManufacturerId
        {
            get { return _ManufacturerId; }
            set
            {
                _ManufacturerId = value;
                OnPropertyChanged("ManufacturerId");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DiscountId;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DiscountId")]
        public virtual int DiscountId
        {
            get { return _DiscountId; }
            set
            {
                _DiscountId = value;
                OnPropertyChanged("DiscountId");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _SearchDescriptions;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("SearchDescriptions")]
        public virtual bool SearchDescriptions
        {
            get { return _SearchDescriptions; }
            set
            {
                _SearchDescriptions = value;
                OnPropertyChanged("SearchDescriptions");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _MarkedAsNewOnly;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("MarkedAsNewOnly")]
        public virtual bool MarkedAsNewOnly
        {
            get { return _MarkedAsNewOnly; }
            set
            {
                _MarkedAsNewOnly = value;
                OnPropertyChanged("MarkedAsNewOnly");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _TopProduct;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("TopProduct")]
        public virtual bool TopProduct
        {
            get { return _TopProduct; }
            set
            {
                _TopProduct = value;
                OnPropertyChanged("TopProduct");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _NewArrival;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("NewArrival")]
        public virtual bool NewArrival
        {
            get { return _NewArrival; }
            set
            {
                _NewArrival = value;
                OnPropertyChanged("NewArrival");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _PageIndex;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PageIndex")]
        public virtual int PageIndex
        {
            get { return _PageIndex; }
            set
            {
                _PageIndex = value;
                OnPropertyChanged("PageIndex");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _PageSize;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PageSize")]
        public virtual int PageSize
        {
            get { return _PageSize; }
            set
            {
                _PageSize = value;
                OnPropertyChanged("PageSize");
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
