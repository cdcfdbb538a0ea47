namespace Albelio.Web.Models.Order
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Microsoft.OData.Client;
    
    /// <summary>
    /// There are no comments for Albelio.Services.Orders.GiftCard, Albelio.Core, Version=4.0.0.2, Culture=neutral, PublicKeyToken=null in the schema.
    /// </summary>
    [OriginalNameAttribute("GiftCard")]
    public class GiftCard : INotifyPropertyChanged
    {
        /// <summary>
        /// There are no comments for Property CouponCode in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("CouponCode")]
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
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CouponCode;
        
        /// <summary>
        /// There are no comments for Property Amount in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Amount")]
        public virtual string Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                this._Amount = value;
                this.OnPropertyChanged("Amount");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Amount;
        
        /// <summary>
        /// Dynamic properties for open type Albelio.Services.Orders.GiftCard
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DynamicProperties")]
        [ContainerPropertyAttribute()]
        public virtual IDictionary<string, object> DynamicProperties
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
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();
        
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
        
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
