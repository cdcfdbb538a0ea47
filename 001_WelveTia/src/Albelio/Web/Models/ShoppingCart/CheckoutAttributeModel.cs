using Albelio.Core.Domain.Catalog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Albelio.Web.Models.ShoppingCart
{
    /// <summary>
    /// odata translation for Checkout attribute model
    /// </summary>
    /// <summary>
    /// There are no comments for Albelio.Web.Models.ShoppingCart.CheckoutAttributeModel in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [global::Microsoft.OData.Client.OriginalNameAttribute("CheckoutAttributeModel")]
    public class CheckoutAttributeModel : INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CheckoutAttributeModel object.
        /// </summary>
        /// <param name="isRequired">Initial value of IsRequired.</param>
        /// <param name="attributeControlType">Initial value of AttributeControlType.</param>
        /// <param name="ID">Initial value of Id.</param>
        public static CheckoutAttributeModel CreateCheckoutAttributeModel(bool isRequired, global::Albelio.Core.Domain.Catalog.AttributeControlType attributeControlType, int ID)
        {
            // Only the three properties the schema marks required are set here. Name,
            // DefaultValue, TextPrompt and the three date parts stay null, and the collections
            // stay empty. Each assignment runs through its setter, but no handler can be attached
            // yet, so no PropertyChanged is seen by anyone.
            return new CheckoutAttributeModel
            {
                IsRequired = isRequired, 
                AttributeControlType = attributeControlType, 
                Id = ID
            };
        }
        #endregion
        #region Properties
        /// <summary>
        /// OriginalName ties each property to the service's name for it. A C# property can be
        /// renamed only if its attribute keeps the service name and the string passed to
        /// OnPropertyChanged is updated to match.
        /// </summary>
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
                // The event fires on every assignment, even when the new value equals the old one,
                // so a bound view refreshes each time. The string must match the property name
                // exactly or bindings will not update.
                this.OnPropertyChanged("Name");
            }
        }

        private string _DefaultValue;

        /// <summary>
        /// There are no comments for DefaultValue in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("DefaultValue")]
        public virtual string DefaultValue
        {
            get
            {
                return this._DefaultValue;
            }
            set
            {
                this._DefaultValue = value;
                this.OnPropertyChanged("DefaultValue");
            }
        }

        private string _TextPrompt;

        /// <summary>
        /// There are no comments for TextPrompt in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("TextPrompt")]
        public virtual string TextPrompt
        {
            get
            {
                return this._TextPrompt;
            }
            set
            {
                this._TextPrompt = value;
                this.OnPropertyChanged("TextPrompt");
            }
        }

        private bool _IsRequired;

        /// <summary>
        /// There are no comments for IsRequired in the schema.
        /// </summary>
        /// <remarks>
        /// This property is required.
        /// </remarks>
        [global::Microsoft.OData.Client.OriginalNameAttribute("IsRequired")]
        [RequiredAttribute(ErrorMessage="IsRequired is required.")]
        public virtual bool IsRequired
        {
            get
            {
                return this._IsRequired;
            }
            set
            {
                this._IsRequired = value;
                this.OnPropertyChanged("IsRequired");
            }
        }

        /// <summary>
        /// Day, month and year are separate nullable values, each set on its own. Any mix of set
        /// and null parts can occur, so readers must handle each part being null.
        /// </summary>
        private global::System.Nullable<int> _SelectedDay;

        /// <summary>
        /// There are no comments for SelectedDay in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SelectedDay")]
        public virtual global::System.Nullable<int> SelectedDay
        {
            get
            {
                return this._SelectedDay;
            }
            set
            {
                this._SelectedDay = value;
                this.OnPropertyChanged("SelectedDay");
            }
        }

        private global::System.Nullable<int> _SelectedMonth;

        /// <summary>
        /// There are no comments for SelectedMonth in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SelectedMonth")]
        public virtual global::System.Nullable<int> SelectedMonth
        {
            get
            {
                return this._SelectedMonth;
            }
            set
            {
                this._SelectedMonth = value;
                this.OnPropertyChanged("SelectedMonth");
            }
        }

        private global::System.Nullable<int> _SelectedYear;

        /// <summary>
        /// There are no comments for SelectedYear in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SelectedYear")]
        public virtual global::System.Nullable<int> SelectedYear
        {
            get
            {
                return this._SelectedYear;
            }
            set
            {
                this._SelectedYear = value;
                this.OnPropertyChanged("SelectedYear");
            }
        }

        /// <summary>
        /// Starts empty rather than null. Adding or removing an extension raises the collection's
        /// own CollectionChanged, not PropertyChanged on this model. Only replacing the whole
        /// collection raises "AllowedFileExtensions".
        /// </summary>
        private ObservableCollection<string> _AllowedFileExtensions = new ObservableCollection<string>();

        /// <summary>
        /// There are no comments for AllowedFileExtensions in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("AllowedFileExtensions")]
        public virtual ObservableCollection<string> AllowedFileExtensions
        {
            get
            {
                return this._AllowedFileExtensions;
            }
            set
            {
                this._AllowedFileExtensions = value;
                // Null is accepted here, and readers then get null instead of an empty list.
                this.OnPropertyChanged("AllowedFileExtensions");
            }
        }

        /// <summary>
        /// A non-nullable enum, so a model created with new rather than the factory holds the enum
        /// value 0 until it is assigned.
        /// </summary>
        private global::Albelio.Core.Domain.Catalog.AttributeControlType _AttributeControlType;

        /// <summary>
        /// There are no comments for AttributeControlType in the schema.
        /// </summary>
        /// <remarks>
        /// This property is required.
        /// </remarks>
        [global::Microsoft.OData.Client.OriginalNameAttribute("AttributeControlType")]
        [RequiredAttribute(ErrorMessage="AttributeControlType is required.")]
        public virtual global::Albelio.Core.Domain.Catalog.AttributeControlType AttributeControlType
        {
            get
            {
                return this._AttributeControlType;
            }
            set
            {
                this._AttributeControlType = value;
                this.OnPropertyChanged("AttributeControlType");
            }
        }

        /// <summary>
        /// Screens bound to Values see added or removed items through CollectionChanged, and a new
        /// list through PropertyChanged "Values". Each value model raises its own PropertyChanged,
        /// and this model does not forward it.
        /// </summary>
        private ObservableCollection<CheckoutAttributeValueModel> _Values = new ObservableCollection<CheckoutAttributeValueModel>();

        /// <summary>
        /// There are no comments for Values in the schema.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Values")]
        public virtual ObservableCollection<CheckoutAttributeValueModel> Values
        {
            get
            {
                return this._Values;
            }
            set
            {
                this._Values = value;
                this.OnPropertyChanged("Values");
            }
        }

        /// <summary>
        /// Id is the key named in the class comment, so the factory demands it. A model created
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
                this.OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// The ContainerProperty attribute makes the OData client collect payload properties that
        /// match no declared property into this dictionary. It starts empty, not null.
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
            // Handlers run only when at least one is attached. With none, a setter only stores the
            // value.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
