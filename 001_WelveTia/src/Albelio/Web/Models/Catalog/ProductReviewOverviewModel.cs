using Microsoft.OData.Client;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace Albelio.Web.Models.Catalog
{
    /// <summary>
    /// Class representing ProductReviewOverviewModel.
    /// </summary>
    [OriginalNameAttribute("ProductReviewOverviewModel")]
    public class ProductReviewOverviewModel : INotifyPropertyChanged
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProductReviewOverviewModel object.
        /// </summary>
        /// <param name="productId">Initial value of ProductId.</param>
        /// <param name="ratingSum">Initial value of RatingSum.</param>
        /// <param name="totalReviews">Initial value of TotalReviews.</param>
        /// <param name="allowCustomerReviews">Initial value of AllowCustomerReviews.</param>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ProductReviewOverviewModel CreateProductReviewOverviewModel(int productId, int ratingSum, int totalReviews, bool allowCustomerReviews)
        {
            ProductReviewOverviewModel productReviewOverviewModel = new ProductReviewOverviewModel();
            productReviewOverviewModel.ProductId = productId;
            productReviewOverviewModel.RatingSum = ratingSum;
            productReviewOverviewModel.TotalReviews = totalReviews;
            productReviewOverviewModel.AllowCustomerReviews = allowCustomerReviews;
            return productReviewOverviewModel;
        }
    
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for ProductId in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("ProductId")]
        [RequiredAttribute(ErrorMessage = "ProductId is required.")]
        public virtual int ProductId
        {
            get
            {
                return this._ProductId;
            }
            set
            {
                this._ProductId = value;
                this.OnPropertyChanged("ProductId");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ProductId = 0;
    
        /// <summary>
        /// There are no comments for RatingSum in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("RatingSum")]
        [RequiredAttribute(ErrorMessage = "RatingSum is required.")]
        public virtual int RatingSum
        {
            get
            {
                return this._RatingSum;
            }
            set
            {
                this._RatingSum = value;
                this.OnPropertyChanged("RatingSum");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _RatingSum = 0;
    
        /// <summary>
        /// There are no comments for TotalReviews in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("TotalReviews")]
        [RequiredAttribute(ErrorMessage = "TotalReviews is required.")]
        public virtual int TotalReviews
        {
            get
            {
                return this._TotalReviews;
            }
            set
            {
                this._TotalReviews = value;
                this.OnPropertyChanged("TotalReviews");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _TotalReviews = 0;
    
        /// <summary>
        /// There are no comments for AllowCustomerReviews in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("AllowCustomerReviews")]
        [RequiredAttribute(ErrorMessage = "AllowCustomerReviews is required.")]
        public virtual bool AllowCustomerReviews
        {
            get
            {
                return this._AllowCustomerReviews;
            }
            set
            {
                this._AllowCustomerReviews = value;
                this.OnPropertyChanged("AllowCustomerReviews");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _AllowCustomerReviews = false;

        /// <summary>
        /// There are no comments for Property DynamicProperties in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DynamicProperties")]
        [ContainerPropertyAttribute()]
        public virtual IDictionary<string, System.Object> DynamicProperties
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
        private IDictionary<string, System.Object> _DynamicProperties = new Dictionary<string, System.Object>();

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The PropertyChanged event is raised when a property with a new value is set.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The OnPropertyChanged method raises the event named PropertyChanged to notify
        /// clients that the property named property has a new value.
        /// </summary>
        /// <param name="property">Name of the property that has changed.</param>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
