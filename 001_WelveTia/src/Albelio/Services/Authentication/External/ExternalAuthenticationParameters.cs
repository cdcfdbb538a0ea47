using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Services.Authentication.External
{
    [OriginalName("ExternalAuthenticationParameters")]
    public partial class ExternalAuthenticationParameters : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ProviderSystemName;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ProviderSystemName")]
        public virtual string ProviderSystemName
        {
            get { return _ProviderSystemName; }
            set
            {
                _ProviderSystemName = value;
                OnPropertyChanged("ProviderSystemName");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _AccessToken;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("AccessToken")]
        public virtual string AccessToken
        {
            get { return _AccessToken; }
            set
            {
                _AccessToken = value;
                OnPropertyChanged("AccessToken");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Email;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Email")]
        public virtual string Email
        {
            get { return _Email; }
            set
            {
                _Email = value;
                OnPropertyChanged("Email");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ExternalIdentifier;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ExternalIdentifier")]
        public virtual string ExternalIdentifier
        {
            get { return _ExternalIdentifier; }
            set
            {
                _ExternalIdentifier = value;
                OnPropertyChanged("ExternalIdentifier");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ExternalDisplayIdentifier;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ExternalDisplayIdentifier")]
        public virtual string ExternalDisplayIdentifier
        {
            get { return _ExternalDisplayIdentifier; }
            set
            {
                _ExternalDisplayIdentifier = value;
                OnPropertyChanged("ExternalDisplayIdentifier");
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
