using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Albelio.Web.Models.ShoppingCart
{
    /// <summary>
    /// odata translation for checkout attribute value model
    /// </summary>
    /// <summary>
    /// There are no comments for Albelio.Web.Models.ShoppingCart.CheckoutAttributeValueModel in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [global::Microsoft.OData.Client.OriginalNameAttribute("CheckoutAttributeValueModel")]
    public class CheckoutAttributeValueModel : INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CheckoutAttributeValueModel object.
        /// </summary>
        /// <param name="isPreSelected">Initial value of IsPreSelected.</param>
        /// <param name="ID">Initial value of Id.</param>
        public static CheckoutAttributeValueModel CreateCheckoutAttributeValueModel(bool isPreSelected, int ID)
        {
            // Only IsPreSelected and Id are set. Name, ColorSquaresRgb and PriceAdjustment stay
            // null until the service or a caller fills them.
            return new CheckoutAttributeValueModel
            {
                IsPreSelected = isPreSelected, 
                Id = ID
            };
        }
        #endregion
        #region Properties
        private string _Name;

        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Name")]
        public virtual string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Held as plain text. Nothing in this model checks or converts it, so a view drawing a
        /// colour square must cope with null or empty text.
        /// </summary>
        private string _ColorSquaresRgb;

        /// <summary>
        /// There are no comments for ColorSquaresRgb in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("ColorSquaresRgb")]
        public virtual string ColorSquaresRgb
        {
            get
            {
                return this._ColorSquaresRgb;
            }
            set
            {
                this._ColorSquaresRgb = value;
                this.OnPropertyChanged("ColorSquaresRgb");
            }
        }

        /// <summary>
        /// The adjustment is a string, not a number. It can be shown as it is, but it must be
        /// parsed before any arithmetic, and it can be null.
        /// </summary>
        private string _PriceAdjustment;

        /// <summary>
        /// There are no comments for PriceAdjustment in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("PriceAdjustment")]
        public virtual string PriceAdjustment
        {
            get
            {
                return this._PriceAdjustment;
            }
            set
            {
                this._PriceAdjustment = value;
                this.OnPropertyChanged("PriceAdjustment");
            }
        }

        /// <summary>
        /// A plain bool, so a value created with new starts as not preselected, and the factory
        /// makes the caller choose. Nothing here limits how many values of one attribute are
        /// preselected.
        /// </summary>
        private bool _IsPreSelected;

        /// <summary>
        /// There are no comments for IsPreSelected in the schema.
        /// </summary>
        /// <remarks>
        /// This property is required.
        /// </remarks>
        [global::Microsoft.OData.Client.OriginalNameAttribute("IsPreSelected")]
        [RequiredAttribute(ErrorMessage="IsPreSelected is required.")]
        public virtual bool IsPreSelected
        {
            get
            {
                return this._IsPreSelected;
            }
            set
            {
                this._IsPreSelected = value;
                // Raised on every assignment, whether or not the value changed. The name string
                // must match the property for bindings to pick it up.
                this.OnPropertyChanged("IsPreSelected");
            }
        }

        private int _Id;

        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        /// <remarks>
        /// This property is required.
        /// </remarks>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Id")]
        [RequiredAttribute(ErrorMessage="Id is required.")]
        public virtual int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                this.OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// The OData client puts payload properties that have no declared counterpart into this
        /// container dictionary. It starts empty, not null.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();

        /// <summary>
        /// Stores dynamic properties that do not correspond to other</summary>
        /// strongly typed properties declared in this class.
        /// This property stores name-value pairs.
        [global::Microsoft.OData.Client.OriginalNameAttribute("DynamicProperties")]
        [global::Microsoft.OData.Client.ContainerPropertyAttribute()]
        public virtual global::System.Collections.Generic.IDictionary<string, object> DynamicProperties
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
        #endregion
        #region INotifyPropertyChanged Members
        
        /// <summary>
        /// The event raised when a property in this object has been updated.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="property">
        /// The name of the changed property.
        /// </param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            // Skipped when no handler is attached.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
