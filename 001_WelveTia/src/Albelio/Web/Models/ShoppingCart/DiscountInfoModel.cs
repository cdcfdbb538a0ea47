using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Albelio.Web.Models.ShoppingCart
{
    /// <summary>
    /// odata translation for Discount info model
    /// </summary>
    /// <summary>
    /// There are no comments for Albelio.Web.Models.ShoppingCart.DiscountInfoModel in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [global::Microsoft.OData.Client.OriginalNameAttribute("DiscountInfoModel")]
    public class DiscountInfoModel : INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DiscountInfoModel object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        public static DiscountInfoModel CreateDiscountInfoModel(int ID)
        {
            // Only Id is set, and CouponCode stays null until it is filled.
            return new DiscountInfoModel
            {
                Id = ID
            };
        }
        #endregion
        #region Properties
        /// <summary>
        /// Can be null, for example right after the factory, so any view showing the code must
        /// allow for that.
        /// </summary>
        private string _CouponCode;

        /// <summary>
        /// There are no comments for CouponCode in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("CouponCode")]
        public virtual string CouponCode
        {
            get
            {
                return this._CouponCode;
            }
            set
            {
                this._CouponCode = value;
                this.OnPropertyChanged("CouponCode");
            }
        }

        /// <summary>
        /// Id is the key named in the class comment and the only required value. A model created
        /// with new and never assigned keeps Id at 0.
        /// </summary>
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
                // Fires on every assignment, even when the value is unchanged. The string must
                // match the property name for bindings.
                this.OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// The OData client collects payload properties that match no declared property into this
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
            // With no handler attached, nothing is raised.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
