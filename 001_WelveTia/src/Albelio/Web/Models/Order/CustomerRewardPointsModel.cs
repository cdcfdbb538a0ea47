using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.OData.Client;

namespace Albelio.Web.Models.Order
{
    [OriginalName("CustomerRewardPointsModel")]
    public partial class CustomerRewardPointsModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Order.RewardPointsHistoryModel> _RewardPoints = new System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Order.RewardPointsHistoryModel>();

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RewardPoints")]
        public virtual System.Collections.ObjectModel.ObservableCollection<global::Albelio.Web.Models.Order.RewardPointsHistoryModel> RewardPoints
        {
            get { return _RewardPoints; }
            set
            {
                _RewardPoints = value;
                OnPropertyChanged("RewardPoints");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _RewardPointsBalance;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RewardPointsBalance")]
        public virtual int RewardPointsBalance
        {
            get { return _RewardPointsBalance; }
            set
            {
                _RewardPointsBalance = value;
                OnPropertyChanged("RewardPointsBalance");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _RewardPointsAmount;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RewardPointsAmount")]
        public virtual string RewardPointsAmount
        {
            get { return _RewardPointsAmount; }
            set
            {
                _RewardPointsAmount = value;
                OnPropertyChanged("RewardPointsAmount");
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
