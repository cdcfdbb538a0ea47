using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;
using Microsoft.OData.Client;


namespace Albelio.Web.Models.Order
{
    [OriginalName("CustomerReturnRequestsModel")]
    public class CustomerReturnRequestsModel : INotifyPropertyChanged
    {
        #region Fields
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ObservableCollection<ReturnRequestModel> _Items = new ObservableCollection<ReturnRequestModel>();		
        #endregion
        #region Properties
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Items")]
        public virtual ObservableCollection<ReturnRequestModel> Items {
        	get {
        		return this._Items;
        	}
        	set {
        		this._Items = value;
        		this.OnPropertyChanged("Items");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DynamicProperties")]
        [ContainerProperty()]
        public virtual System.Collections.Generic.IDictionary<string, object> DynamicProperties {
        	get {
        		return this._DynamicProperties;
        	}
        	set {
        		this._DynamicProperties = value;
        		this.OnPropertyChanged("DynamicProperties");
        	}
        }

        #endregion
        #region ICollection<T> helpers
    
        #endregion
        #region Changed event handler
    
        /// <summary>Occurs when the value of a property changes.</summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        ///<param name="property">The property that has a new value.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
        
        #region Dynamic Properties
        
        /// <summary>
        /// Gets a dictionary of dynamic properties that have been set on this instance, but which do not correspond to known properties.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();
        #endregion
    }
}
