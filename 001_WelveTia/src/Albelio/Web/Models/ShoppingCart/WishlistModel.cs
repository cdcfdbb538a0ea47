using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.ShoppingCart
{
    [OriginalName("WishlistModel")]
    public partial class WishlistModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.ShoppingCart.WishlistItemModel> _Items = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.ShoppingCart.WishlistItemModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Items")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.ShoppingCart.WishlistItemModel> Items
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
