using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Albelio.Web.Models.ShoppingCart
{
    /// <summary>
    /// odata translation for Discount box model
    /// </summary>
    /// <summary>
    /// There are no comments for Albelio.Web.Models.ShoppingCart.DiscountBoxModel in the schema.
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("DiscountBoxModel")]
    public class DiscountBoxModel : INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DiscountBoxModel object.
        /// </summary>
        /// <param name="display">Initial value of Display.</param>
        /// <param name="isApplied">Initial value of IsApplied.</param>
        public static DiscountBoxModel CreateDiscountBoxModel(bool display, bool isApplied)
        {
            // Only the two required flags are set here. AppliedDiscountsWithCodes and Messages
            // start as empty collections, not null, until a setter replaces them. Unlike the
            // attribute and discount info models, this class has no key property.
            return new DiscountBoxModel
            {
                Display = display, 
                IsApplied = isApplied
            };
        }
        #endregion
        #region Properties
        /// <summary>
        /// Each entry is a DiscountInfoModel keyed by its Id. Adding or removing entries raises
        /// CollectionChanged on the collection. PropertyChanged "AppliedDiscountsWithCodes" is
        /// raised only when the whole collection is replaced.
        /// </summary>
        private ObservableCollection<DiscountInfoModel> _AppliedDiscountsWithCodes = new ObservableCollection<DiscountInfoModel>();

        /// <summary>
        /// There are no comments for AppliedDiscountsWithCodes in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("AppliedDiscountsWithCodes")]
        public virtual ObservableCollection<DiscountInfoModel> AppliedDiscountsWithCodes
        {
            get
            {
                return this._AppliedDiscountsWithCodes;
            }
            set
            {
                this._AppliedDiscountsWithCodes = value;
                this.OnPropertyChanged("AppliedDiscountsWithCodes");
            }
        }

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
        /// Several messages can be held at once, unlike GiftCardBoxModel, which keeps a single
        /// Message string. The same change rules apply as for the discount list.
        /// </summary>
        private ObservableCollection<string> _Messages = new ObservableCollection<string>();

        /// <summary>
        /// There are no comments for Messages in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Messages")]
        public virtual ObservableCollection<string> Messages
        {
            get
            {
                return this._Messages;
            }
            set
            {
                this._Messages = value;
                this.OnPropertyChanged("Messages");
            }
        }

        /// <summary>
        /// IsApplied and Display are independent bools. Nothing here ties IsApplied to the discount
        /// list being non-empty.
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
            // Handlers are called only when at least one is attached.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
