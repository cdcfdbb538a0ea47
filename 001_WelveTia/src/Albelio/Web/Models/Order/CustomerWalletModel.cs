using Albelio.Web.Models.Common;
using System.Collections.ObjectModel;

namespace Albelio.Web.Models.Order
{
    /// <summary>
    /// Represents a CustomerWalletModel
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("CustomerWalletModel")]
    public class CustomerWalletModel : System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<WalletHistoryModel> _WalletHistory = new ObservableCollection<WalletHistoryModel>();
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private PagerModel _PagerModel;
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _WalletBalance;
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _AountCharge;
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _OrderId;
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SessionId;
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SuccessIndicator;
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.Generic.IDictionary<string, object> _DynamicProperties = new System.Collections.Generic.Dictionary<string, object>();
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static CustomerWalletModel CreateCustomerWalletModel(decimal aountCharge)
        {
            return new CustomerWalletModel
            {
                AountCharge = aountCharge,
            };
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("WalletHistory")]
        public virtual System.Collections.ObjectModel.ObservableCollection<WalletHistoryModel> WalletHistory
        {
            get
            {
                return this._WalletHistory;
            }
            set
            {
                this._WalletHistory = value;
                this.OnPropertyChanged("WalletHistory");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PagerModel")]
        public virtual Albelio.Web.Models.Common.PagerModel PagerModel
        {
            get
            {
                return this._PagerModel;
            }
            set
            {
                this._PagerModel = value;
                this.OnPropertyChanged("PagerModel");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("WalletBalance")]
        public virtual string WalletBalance
        {
            get
            {
                return this._WalletBalance;
            }
            set
            {
                this._WalletBalance = value;
                this.OnPropertyChanged("WalletBalance");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AountCharge")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="AountCharge is required.")]
        public virtual decimal AountCharge
        {
            get
            {
                return this._AountCharge;
            }
            set
            {
                this._AountCharge = value;
                this.OnPropertyChanged("AountCharge");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("OrderId")]
        public virtual string OrderId
        {
            get
            {
                return this._OrderId;
            }
            set
            {
                this._OrderId = value;
                this.OnPropertyChanged("OrderId");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("SessionId")]
        public virtual string SessionId
        {
            get
            {
                return this._SessionId;
            }
            set
            {
                this._SessionId = value;
                this.OnPropertyChanged("SessionId");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("SuccessIndicator")]
        public virtual string SuccessIndicator
        {
            get
            {
                return this._SuccessIndicator;
            }
            set
            {
                this._SuccessIndicator = value;
                this.OnPropertyChanged("SuccessIndicator");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DynamicProperties")]
        [Microsoft.OData.Client.ContainerPropertyAttribute()]
        public virtual System.Collections.Generic.IDictionary<string, object> DynamicProperties
        {
            get
            {
                return this._DynamicProperties;
            }
            set
            {
                this._DynamicProperties = value;
                this.OnPropertyChanged("DynamicProperties");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
}
