using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Customer
{
    [OriginalName("PasswordRecoveryConfirmModel")]
    public partial class PasswordRecoveryConfirmModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _CustomerId;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CustomerId")]
        public virtual int CustomerId
        {
            get { return _CustomerId; }
            set
            {
                _CustomerId = value;
                OnPropertyChanged("CustomerId");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CustomerCode;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CustomerCode")]
        public virtual string CustomerCode
        {
            get { return _CustomerCode; }
            set
            {
                _CustomerCode = value;
                OnPropertyChanged("CustomerCode");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _NewPassword;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("NewPassword")]
        public virtual string NewPassword
        {
            get { return _NewPassword; }
            set
            {
                _NewPassword = value;
                OnPropertyChanged("NewPassword");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ConfirmNewPassword;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ConfirmNewPassword")]
        public virtual string ConfirmNewPassword
        {
            get { return _ConfirmNewPassword; }
            set
            {
                _ConfirmNewPassword = value;
                OnPropertyChanged("ConfirmNewPassword");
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
