using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.OData.Client;


namespace Albelio.Web.Models.Common
{
    [OriginalName("IRouteValues")]
    public abstract class IRouteValues : INotifyPropertyChanged
    {
        #region Fields
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _PageNumber;		
        #endregion
        #region Properties
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("pageNumber")]
        [Required(ErrorMessage="PageNumber is required.")]
        public virtual int PageNumber {
        	get {
        		return this._PageNumber;
        	}
        	set {
        		this._PageNumber = value;
        		this.OnPropertyChanged("pageNumber");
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
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion
    } 
}
