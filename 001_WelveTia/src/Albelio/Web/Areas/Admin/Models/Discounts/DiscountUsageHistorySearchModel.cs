namespace Albelio.Web.Areas.Admin.Models.Discounts {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// There are no comments for DiscountUsageHistorySearchModel in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("DiscountUsageHistorySearchModel")]
    public class DiscountUsageHistorySearchModel : INotifyPropertyChanged {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DiscountId;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _AvailablePageSizes;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Draw;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Start;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Length;

        /// <summary>
        /// Create a new DiscountUsageHistorySearchModel object.
        /// </summary>
        /// <param name="discountId">Initial value of DiscountId.</param>
        /// <param name="start">Initial value of Start.</param>
        /// <param name="length">Initial value of Length.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static DiscountUsageHistorySearchModel CreateDiscountUsageHistorySearchModel(int discountId, int start, int length) {
            DiscountUsageHistorySearchModel discountUsageHistorySearchModel = new DiscountUsageHistorySearchModel();
            discountUsageHistorySearchModel.DiscountId = discountId;
            discountUsageHistorySearchModel.Start = start;
            discountUsageHistorySearchModel.Length = length;
            return discountUsageHistorySearchModel;
        }
        /// <summary>
        /// There are no comments for Property DiscountId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DiscountId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="DiscountId is required.")]
        public virtual int DiscountId {
            get {
                return this._DiscountId;
            }
            set {
                this._DiscountId = value;
                this.OnPropertyChanged("DiscountId");
            }
        }

        /// <summary>
        /// There are no comments for Property AvailablePageSizes in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AvailablePageSizes")]
        public virtual string AvailablePageSizes {
            get {
                return this._AvailablePageSizes;
            }
            set {
                this._AvailablePageSizes = value;
                this.OnPropertyChanged("AvailablePageSizes");
            }
        }

        /// <summary>
        /// There are no comments for Property Draw in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Draw")]
        public virtual string Draw {
            get {
                return this._Draw;
            }
            set {
                this._Draw = value;
                this.OnPropertyChanged("Draw");
            }
        }

        /// <summary>
        /// There are no comments for Property Start in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Start")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Start is required.")]
        public virtual int Start {
            get {
                return this._Start;
            }
            set {
                this._Start = value;
                this.OnPropertyChanged("Start");
            }
        }

        /// <summary>
        /// There are no comments for Property Length in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Length")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Length is required.")]
        public virtual int Length {
            get {
                return this._Length;
            }
            set {
                this._Length = value;
                this.OnPropertyChanged("Length");
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DynamicProperties")]
        [Microsoft.OData.Client.ContainerPropertyAttribute()]
        public virtual IDictionary<string, object> DynamicProperties {
            get {
                return this._DynamicProperties;
            }
            set {
                this._DynamicProperties = value;
                this.OnPropertyChanged("DynamicProperties");
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="property">Property name.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
