using Microsoft.OData.Client;
using Albelio.Web.Models.Media;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace Albelio.Web.Models.Catalog
{
    /// <summary>
    /// Class representing CategoryModel.
    /// </summary>
    [OriginalNameAttribute("CategoryModel")]
    public class CategoryModel : INotifyPropertyChanged
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CategoryModel object.
        /// </summary>
        /// <param name="adultCategory">Initial value of AdultCategory.</param>
        /// <param name="displayCategoryBreadcrumb">Initial value of DisplayCategoryBreadcrumb.</param>
        /// <param name="ID">Initial value of Id.</param>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static CategoryModel CreateCategoryModel(bool adultCategory, bool displayCategoryBreadcrumb, int ID)
        {
            CategoryModel categoryModel = new CategoryModel();
            categoryModel.AdultCategory = adultCategory;
            categoryModel.DisplayCategoryBreadcrumb = displayCategoryBreadcrumb;
            categoryModel.Id = ID;
            return categoryModel;
        }
    
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Name")]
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
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;

        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Description")]
        public virtual string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Description;

        /// <summary>
        /// There are no comments for MetaKeywords in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("MetaKeywords")]
        public virtual string MetaKeywords
        {
            get
            {
                return this._MetaKeywords;
            }
            set
            {
                this._MetaKeywords = value;
                this.OnPropertyChanged("MetaKeywords");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _MetaKeywords;

        /// <summary>
        /// There are no comments for MetaDescription in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("MetaDescription")]
        public virtual string MetaDescription
        {
            get
            {
                return this._MetaDescription;
            }
            set
            {
                this._MetaDescription = value;
                this.OnPropertyChanged("MetaDescription");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _MetaDescription;

        /// <summary>
        /// There are no comments for MetaTitle in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("MetaTitle")]
        public virtual string MetaTitle
        {
            get
            {
                return this._MetaTitle;
            }
            set
            {
                this._MetaTitle = value;
                this.OnPropertyChanged("MetaTitle");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _MetaTitle;

        /// <summary>
        /// There are no comments for SeName in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("SeName")]
        public virtual string SeName
        {
            get
            {
                return this._SeName;
            }
            set
            {
                this._SeName = value;
                this.OnPropertyChanged("SeName");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SeName;
    
        /// <summary>
        /// There are no comments for AdultCategory in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("AdultCategory")]
        [RequiredAttribute(ErrorMessage = "AdultCategory is required.")]
        public virtual bool AdultCategory
        {
            get
            {
                return this._AdultCategory;
            }
            set
            {
                this._AdultCategory = value;
                this.OnPropertyChanged("AdultCategory");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _AdultCategory = false;
        
        /// <summary>
        /// There are no comments for PictureModel in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("PictureModel")]
        public virtual PictureModel PictureModel
        {
            get
            {
                return this._PictureModel;
            }
            set
            {
                this._PictureModel = value;
                this.OnPropertyChanged("PictureModel");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private PictureModel _PictureModel;
        
        /// <summary>
        /// There are no comments for PictureBannerModel in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("PictureBannerModel")]
        public virtual PictureModel PictureBannerModel
        {
            get
            {
                return this._PictureBannerModel;
            }
            set
            {
                this._PictureBannerModel = value;
                this.OnPropertyChanged("PictureBannerModel");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private PictureModel _PictureBannerModel;
    
        /// <summary>
        /// There are no comments for DisplayCategoryBreadcrumb in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("DisplayCategoryBreadcrumb")]
        [RequiredAttribute(ErrorMessage = "DisplayCategoryBreadcrumb is required.")]
        public virtual bool DisplayCategoryBreadcrumb
        {
            get
            {
                return this._DisplayCategoryBreadcrumb;
            }
            set
            {
                this._DisplayCategoryBreadcrumb = value;
                this.OnPropertyChanged("DisplayCategoryBreadcrumb");
            }
        }
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _DisplayCategoryBreadcrumb = false;
    
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalNameAttribute("Id")]
        [RequiredAttribute(ErrorMessage = "Id is required.")]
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
        [GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Id = 0;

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
