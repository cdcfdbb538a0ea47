using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Order
{
    [OriginalName("OrderDetailsModel")]
    public partial class OrderDetailsModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Id;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Id")]
        public virtual string Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                OnPropertyChanged("Id");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CustomOrderNumber;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CustomOrderNumber")]
        public virtual string CustomOrderNumber
        {
            get { return _CustomOrderNumber; }
            set
            {
                _CustomOrderNumber = value;
                OnPropertyChanged("CustomOrderNumber");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _CreatedOn;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CreatedOn")]
        public virtual System.DateTimeOffset CreatedOn
        {
            get { return _CreatedOn; }
            set
            {
                _CreatedOn = value;
                OnPropertyChanged("CreatedOn");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OrderStatus;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderStatus")]
        public virtual string OrderStatus
        {
            get { return _OrderStatus; }
            set
            {
                _OrderStatus = value;
                OnPropertyChanged("OrderStatus");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _AllowCancel;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("AllowCancel")]
        public virtual bool AllowCancel
        {
            get { return _AllowCancel; }
            set
            {
                _AllowCancel = value;
                OnPropertyChanged("AllowCancel");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Albelio.Web.Models.Common.AddressModel _BillingAddress;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("BillingAddress")]
        public virtual global::Albelio.Web.Models.Common.AddressModel BillingAddress
        {
            get { return _BillingAddress; }
            set
            {
                _BillingAddress = value;
                OnPropertyChanged("BillingAddress");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Albelio.Web.Models.Common.AddressModel _ShippingAddress;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ShippingAddress")]
        public virtual global::Albelio.Web.Models.Common.AddressModel ShippingAddress
        {
            get { return _ShippingAddress; }
            set
            {
                _ShippingAddress = value;
                OnPropertyChanged("ShippingAddress");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ShippingMethod;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ShippingMethod")]
        public virtual string ShippingMethod
        {
            get { return _ShippingMethod; }
            set
            {
                _ShippingMethod = value;
                OnPropertyChanged("ShippingMethod");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ShippingStatus;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ShippingStatus")]
        public virtual string ShippingStatus
        {
            get { return _ShippingStatus; }
            set
            {
                _ShippingStatus = value;
                OnPropertyChanged("ShippingStatus");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PaymentMethod;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PaymentMethod")]
        public virtual string PaymentMethod
        {
            get { return _PaymentMethod; }
            set
            {
                _PaymentMethod = value;
                OnPropertyChanged("PaymentMethod");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PaymentMethodStatus;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PaymentMethodStatus")]
        public virtual string PaymentMethodStatus
        {
            get { return _PaymentMethodStatus; }
            set
            {
                _PaymentMethodStatus = value;
                OnPropertyChanged("PaymentMethodStatus");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OrderSubtotal;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderSubtotal")]
        public virtual string OrderSubtotal
        {
            get { return _OrderSubtotal; }
            set
            {
                _OrderSubtotal = value;
                OnPropertyChanged("OrderSubtotal");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OrderSubTotalDiscount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderSubTotalDiscount")]
        public virtual string OrderSubTotalDiscount
        {
            get { return _OrderSubTotalDiscount; }
            set
            {
                _OrderSubTotalDiscount = value;
                OnPropertyChanged("OrderSubTotalDiscount");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OrderShipping;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("OrderShipping")]
        public virtual string OrderShipping
        {
            get { return _OrderShipping; }
            set
            {
                _OrderShipping = value;
                OnPropertyChanged("OrderShipping");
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
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Order.OrderItemModel> _Items = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Order.OrderItemModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Items")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Order.OrderItemModel> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                OnPropertyChanged("Items");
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
