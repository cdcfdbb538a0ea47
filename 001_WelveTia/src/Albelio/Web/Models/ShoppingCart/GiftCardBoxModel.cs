using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Albelio.Web.Models.ShoppingCart
{
    /// <summary>
    /// odata translation for GiftCardBox Model
    /// </summary>
    /// <summary>
    /// There are no comments for Albelio.Web.Models.ShoppingCart.GiftCardBoxModel in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("GiftCardBoxModel")]
    public class GiftCardBoxModel : INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new GiftCardBoxModel object.
        /// </summary>
        /// <param name="display">Initial value of Display.</param>
        /// <param name="isApplied">Initial value of IsApplied.</param>
        public static GiftCardBoxModel CreateGiftCardBoxModel(bool display, bool isApplied)
        {
            // Only the two required flags are set, and Message stays null. This class has no key
            // property, unlike the models that list Id as their key.
            return new GiftCardBoxModel
            {
                Display = display, 
                IsApplied = isApplied
            };
        }
        #endregion
        #region Properties
        private bool _Display;

        /// <summary>
        /// There are no comments for Display in the schema.
        /// </summary>
        /// <remarks>
        /// This property is required.
        /// </remarks>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Display")]
        [RequiredAttribute(ErrorMessage="Display is required.")]
        public virtual bool Display
        {
            get
            {
                return this._Display;
            }
            set
            {
                this._Display = value;
                this.OnPropertyChanged("Display");
            }
        }

        /// <summary>
        /// A single string, unlike the Messages list on DiscountBoxModel. A new message replaces
        /// the old one rather than adding to it, and the value can be null.
        /// </summary>
        private string _Message;

        /// <summary>
        /// There are no comments for Message in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Message")]
        public virtual string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this._Message = value;
                this.OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Independent of Display. Both are plain bools that start false when the object is created
        /// with new instead of the factory.
        /// </summary>
        private bool _IsApplied;

        /// <summary>
        /// There are no comments for IsApplied in the schema.
        /// </summary>
        /// <remarks>
        /// This property is required.
        /// </remarks>
        [global::Microsoft.OData.Client.OriginalNameAttribute("IsApplied")]
        [RequiredAttribute(ErrorMessage="IsApplied is required.")]
        public virtual bool IsApplied
        {
            get
            {
                return this._IsApplied;
            }
            set
            {
                this._IsApplied = value;
                this.OnPropertyChanged("IsApplied");
            }
        }

        /// <summary>
        /// The OData client collects payload properties with no declared counterpart into this
        /// container dictionary. It starts empty rather than null.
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
            // Handlers are called only when at least one is attached. Otherwise the setter just
            // stores the value.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
