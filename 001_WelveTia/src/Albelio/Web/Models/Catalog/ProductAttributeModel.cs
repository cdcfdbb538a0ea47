using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Catalog
{
    [OriginalName("ProductAttributeModel")]
    public partial class ProductAttributeModel : INotifyPropertyChanged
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
        private global::Albelio.Core.Domain.Catalog.AttributeControlType _AttributeControlType;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("AttributeControlType")]
        public virtual global::Albelio.Core.Domain.Catalog.AttributeControlType AttributeControlType
        {
            get { return _AttributeControlType; }
            set
            {
                _AttributeControlType = value;
                OnPropertyChanged("AttributeControlType");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Catalog.ProductAttributeValueModel> _Values = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Catalog.ProductAttributeValueModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Values")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Catalog.ProductAttributeValueModel> Values
        {
            get { return _Values; }
            set
            {
                _Values = value;
                OnPropertyChanged("Values");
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
