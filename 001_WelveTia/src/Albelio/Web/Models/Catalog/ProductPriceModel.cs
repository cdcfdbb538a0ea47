using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Catalog
{
    [OriginalName("ProductPriceModel")]
    public partial class ProductPriceModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Price;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Price")]
        public virtual string Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                OnPropertyChanged("Price");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OldPrice;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OldPrice")]
        public virtual string OldPrice
        {
            get { return _OldPrice; }
            set
            {
                _OldPrice = value;
                OnPropertyChanged("OldPrice");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _PriceValue;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PriceValue")]
        public virtual decimal PriceValue
        {
            get { return _PriceValue; }
            set
            {
                _PriceValue = value;
                OnPropertyChanged("PriceValue");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PriceWithDiscount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PriceWithDiscount")]
        public virtual string PriceWithDiscount
        {
            get { return _PriceWithDiscount; }
            set
            {
                _PriceWithDiscount = value;
                OnPropertyChanged("PriceWithDiscount");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DiscountSave;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DiscountSave")]
        public virtual string DiscountSave
        {
            get { return _DiscountSave; }
            set
            {
                _DiscountSave = value;
                OnPropertyChanged("DiscountSave");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _HideUnitPrice;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("HideUnitPrice")]
        public virtual bool HideUnitPrice
        {
            get { return _HideUnitPrice; }
            set
            {
                _HideUnitPrice = value;
                OnPropertyChanged("HideUnitPrice");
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
