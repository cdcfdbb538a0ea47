using Microsoft.OData.Client;
using System.Collections.Generic;
using System.CodeDom.Compiler;

using System.Collections.ObjectModel;

namespace Albelio.Web.Models.Order
{
    /// <summary>
    /// Represents a CustomerOrderListModel
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("CustomerOrderListModel")]
    public class CustomerOrderListModel : System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<OrderListDetailsModel> _Orders = new System.Collections.ObjectModel.ObservableCollection<OrderListDetailsModel>();
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<string> _RecurringPaymentErrors = new System.Collections.ObjectModel.ObservableCollection<string>();
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.Generic.IDictionary<string, object> _DynamicProperties = new System.Collections.Generic.Dictionary<string, object>();
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Orders")]
        public virtual System.Collections.ObjectModel.ObservableCollection<OrderListDetailsModel> Orders
        {
            get
            {
                return this._Orders;
            }
            set
            {
                this._Orders = value;
                this.OnPropertyChanged("Orders");
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("RecurringPaymentErrors")]
        public virtual System.Collections.ObjectModel.ObservableCollection<string> RecurringPaymentErrors
        {
            get
            {
                return this._RecurringPaymentErrors;
            }
            set
            {
                this._RecurringPaymentErrors = value;
                this.OnPropertyChanged("RecurringPaymentErrors");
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
