using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Customer
{
    [OriginalName("CustomerAddressListModel")]
    public partial class CustomerAddressListModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Common.AddressModel> _Addresses = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Common.AddressModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Addresses")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Common.AddressModel> Addresses
        {
            get { return _Addresses; }
            set
            {
                _Addresses = value;
                OnPropertyChanged("Addresses");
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
