using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.ShoppingCart
{
    [OriginalName("OrderTotalsModel")]
    public partial class OrderTotalsModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsEditable;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("IsEditable")]
        public virtual bool IsEditable
        {
            get { return _IsEditable; }
            set
            {
                _IsEditable = value;
                OnPropertyChanged("IsEditable");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _CartItemCount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CartItemCount")]
        public virtual int CartItemCount
        {
            get { return _CartItemCount; }
            set
            {
                _CartItemCount = value;
                OnPropertyChanged("CartItemCount");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SubTotal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("SubTotal")]
        public virtual string SubTotal
        {
            get { return _SubTotal; }
            set
            {
                _SubTotal = value;
                OnPropertyChanged("SubTotal");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _SubTotalVal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("SubTotalVal")]
        public virtual decimal SubTotalVal
        {
            get { return _SubTotalVal; }
            set
            {
                _SubTotalVal = value;
                OnPropertyChanged("SubTotalVal");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SubTotalDiscount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("SubTotalDiscount")]
        public virtual string SubTotalDiscount
        {
            get { return _SubTotalDiscount; }
            set
            {
                _SubTotalDiscount = value;
                OnPropertyChanged("SubTotalDiscount");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _SubTotalDiscountVal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("SubTotalDiscountVal")]
        public virtual decimal SubTotalDiscountVal
        {
            get { return _SubTotalDiscountVal; }
            set
            {
                _SubTotalDiscountVal = value;
                OnPropertyChanged("SubTotalDiscountVal");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Shipping;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Shipping")]
        public virtual string Shipping
        {
            get { return _Shipping; }
            set
            {
                _Shipping = value;
                OnPropertyChanged("Shipping");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _RequiresShipping;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RequiresShipping")]
        public virtual bool RequiresShipping
        {
            get { return _RequiresShipping; }
            set
            {
                _RequiresShipping = value;
                OnPropertyChanged("RequiresShipping");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _HideShippingTotal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("HideShippingTotal")]
        public virtual bool HideShippingTotal
        {
            get { return _HideShippingTotal; }
            set
            {
                _HideShippingTotal = value;
                OnPropertyChanged("HideShippingTotal");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Tax;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Tax")]
        public virtual string Tax
        {
            get { return _Tax; }
            set
            {
                _Tax = value;
                OnPropertyChanged("Tax");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _DisplayTax;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DisplayTax")]
        public virtual bool DisplayTax
        {
            get { return _DisplayTax; }
            set
            {
                _DisplayTax = value;
                OnPropertyChanged("DisplayTax");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _DisplayTaxRates;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DisplayTaxRates")]
        public virtual bool DisplayTaxRates
        {
            get { return _DisplayTaxRates; }
            set
            {
                _DisplayTaxRates = value;
                OnPropertyChanged("DisplayTaxRates");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OrderTotalDiscount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderTotalDiscount")]
        public virtual string OrderTotalDiscount
        {
            get { return _OrderTotalDiscount; }
            set
            {
                _OrderTotalDiscount = value;
                OnPropertyChanged("OrderTotalDiscount");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _OrderTotalDiscountVal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderTotalDiscountVal")]
        public virtual decimal OrderTotalDiscountVal
        {
            get { return _OrderTotalDiscountVal; }
            set
            {
                _OrderTotalDiscountVal = value;
                OnPropertyChanged("OrderTotalDiscountVal");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _RedeemedRewardPoints;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RedeemedRewardPoints")]
        public virtual int RedeemedRewardPoints
        {
            get { return _RedeemedRewardPoints; }
            set
            {
                _RedeemedRewardPoints = value;
                OnPropertyChanged("RedeemedRewardPoints");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _RedeemedRewardPointsAmount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RedeemedRewardPointsAmount")]
        public virtual string RedeemedRewardPointsAmount
        {
            get { return _RedeemedRewardPointsAmount; }
            set
            {
                _RedeemedRewardPointsAmount = value;
                OnPropertyChanged("RedeemedRewardPointsAmount");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _RedeemedWalletAmount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RedeemedWalletAmount")]
        public virtual string RedeemedWalletAmount
        {
            get { return _RedeemedWalletAmount; }
            set
            {
                _RedeemedWalletAmount = value;
                OnPropertyChanged("RedeemedWalletAmount");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _WillEarnRewardPoints;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("WillEarnRewardPoints")]
        public virtual int WillEarnRewardPoints
        {
            get { return _WillEarnRewardPoints; }
            set
            {
                _WillEarnRewardPoints = value;
                OnPropertyChanged("WillEarnRewardPoints");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OrderTotal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderTotal")]
        public virtual string OrderTotal
        {
            get { return _OrderTotal; }
            set
            {
                _OrderTotal = value;
                OnPropertyChanged("OrderTotal");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _OrderTotalVal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderTotalVal")]
        public virtual decimal OrderTotalVal
        {
            get { return _OrderTotalVal; }
            set
            {
                _OrderTotalVal = value;
                OnPropertyChanged("OrderTotalVal");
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
