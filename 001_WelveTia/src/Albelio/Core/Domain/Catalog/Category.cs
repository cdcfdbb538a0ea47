namespace Albelio.Core.Domain.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.OData.Client;
    
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("Category")]
    public class Category : BaseEntityType, System.ComponentModel.INotifyPropertyChanged
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Category CreateCategory(int categoryTemplateId, int parentCategoryId, int pictureId, int iconPictureId, int pictureIdCategoriesMob, int banner, int pageSize, bool allowCustomersToSelectPageSize, bool showOnHomepage, bool topCategories, bool adultCategory, bool includeInTopMenu, bool subjectToAcl, bool limitedToStores, bool published, bool deleted, int displayOrder, System.DateTimeOffset createdOnUtc, System.DateTimeOffset updatedOnUtc, int ID)
        {
            Category category = new Category();
            category.CategoryTemplateId = categoryTemplateId;
            category.ParentCategoryId = parentCategoryId;
            category.PictureId = pictureId;
            category.IconPictureId = iconPictureId;
            category.PictureIdCategoriesMob = pictureIdCategoriesMob;
            category.Banner = banner;
            category.PageSize = pageSize;
            category.AllowCustomersToSelectPageSize = allowCustomersToSelectPageSize;
            category.ShowOnHomepage = showOnHomepage;
            category.TopCategories = topCategories;
            category.AdultCategory = adultCategory;
            category.IncludeInTopMenu = includeInTopMenu;
            category.SubjectToAcl = subjectToAcl;
            category.LimitedToStores = limitedToStores;
            category.Published = published;
            category.Deleted = deleted;
            category.DisplayOrder = displayOrder;
            category.CreatedOnUtc = createdOnUtc;
            category.UpdatedOnUtc = updatedOnUtc;
            category.Id = ID;
            return category;
        }

        private string _Name;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Name")]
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
        
        private string _Description;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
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
        
        private int _CategoryTemplateId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CategoryTemplateId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="CategoryTemplateId is required.")]
        public virtual int CategoryTemplateId
        {
            get
            {
                return this._CategoryTemplateId;
            }
            set
            {
                this._CategoryTemplateId = value;
                this.OnPropertyChanged("CategoryTemplateId");
            }
        }
        
        private string _MetaKeywords;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("MetaKeywords")]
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
        
        private string _MetaDescription;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("MetaDescription")]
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
        
        private string _MetaTitle;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("MetaTitle")]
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
        
        private int _ParentCategoryId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ParentCategoryId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="ParentCategoryId is required.")]
        public virtual int ParentCategoryId
        {
            get
            {
                return this._ParentCategoryId;
            }
            set
            {
                this._ParentCategoryId = value;
                this.OnPropertyChanged("ParentCategoryId");
            }
        }
        
        private int _PictureId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PictureId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="PictureId is required.")]
        public virtual int PictureId
        {
            get
            {
                return this._PictureId;
            }
            set
            {
                this._PictureId = value;
                this.OnPropertyChanged("PictureId");
            }
        }
        
        private int _IconPictureId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IconPictureId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="IconPictureId is required.")]
        public virtual int IconPictureId
        {
            get
            {
                return this._IconPictureId;
            }
            set
            {
                this._IconPictureId = value;
                this.OnPropertyChanged("IconPictureId");
            }
        }
        
        private int _PictureIdCategoriesMob;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PictureIdCategoriesMob")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="PictureIdCategoriesMob is required.")]
        public virtual int PictureIdCategoriesMob
        {
            get
            {
                return this._PictureIdCategoriesMob;
            }
            set
            {
                this._PictureIdCategoriesMob = value;
                this.OnPropertyChanged("PictureIdCategoriesMob");
            }
        }
        
        private int _Banner;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Banner")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Banner is required.")]
        public virtual int Banner
        {
            get
            {
                return this._Banner;
            }
            set
            {
                this._Banner = value;
                this.OnPropertyChanged("Banner");
            }
        }
        
        private int _PageSize;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PageSize")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="PageSize is required.")]
        public virtual int PageSize
        {
            get
            {
                return this._PageSize;
            }
            set
            {
                this._PageSize = value;
                this.OnPropertyChanged("PageSize");
            }
        }
        
        private bool _AllowCustomersToSelectPageSize;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AllowCustomersToSelectPageSize")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="AllowCustomersToSelectPageSize is required.")]
        public virtual bool AllowCustomersToSelectPageSize
        {
            get
            {
                return this._AllowCustomersToSelectPageSize;
            }
            set
            {
                this._AllowCustomersToSelectPageSize = value;
                this.OnPropertyChanged("AllowCustomersToSelectPageSize");
            }
        }
        
        private string _PageSizeOptions;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PageSizeOptions")]
        public virtual string PageSizeOptions
        {
            get
            {
                return this._PageSizeOptions;
            }
            set
            {
                this._PageSizeOptions = value;
                this.OnPropertyChanged("PageSizeOptions");
            }
        }
        
        private string _PriceRanges;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PriceRanges")]
        public virtual string PriceRanges
        {
            get
            {
                return this._PriceRanges;
            }
            set
            {
                this._PriceRanges = value;
                this.OnPropertyChanged("PriceRanges");
            }
        }
        
        private bool _ShowOnHomepage;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ShowOnHomepage")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="ShowOnHomepage is required.")]
        public virtual bool ShowOnHomepage
        {
            get
            {
                return this._ShowOnHomepage;
            }
            set
            {
                this._ShowOnHomepage = value;
                this.OnPropertyChanged("ShowOnHomepage");
            }
        }
        
        private bool _TopCategories;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("TopCategories")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="TopCategories is required.")]
        public virtual bool TopCategories
        {
            get
            {
                return this._TopCategories;
            }
            set
            {
                this._TopCategories = value;
                this.OnPropertyChanged("TopCategories");
            }
        }
        
        private bool _AdultCategory;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AdultCategory")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="AdultCategory is required.")]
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
        
        private bool _IncludeInTopMenu;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IncludeInTopMenu")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="IncludeInTopMenu is required.")]
        public virtual bool IncludeInTopMenu
        {
            get
            {
                return this._IncludeInTopMenu;
            }
            set
            {
                this._IncludeInTopMenu = value;
                this.OnPropertyChanged("IncludeInTopMenu");
            }
        }
        
        private bool _SubjectToAcl;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("SubjectToAcl")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="SubjectToAcl is required.")]
        public virtual bool SubjectToAcl
        {
            get
            {
                return this._SubjectToAcl;
            }
            set
            {
                this._SubjectToAcl = value;
                this.OnPropertyChanged("SubjectToAcl");
            }
        }
        
        private bool _LimitedToStores;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("LimitedToStores")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="LimitedToStores is required.")]
        public virtual bool LimitedToStores
        {
            get
            {
                return this._LimitedToStores;
            }
            set
            {
                this._LimitedToStores = value;
                this.OnPropertyChanged("LimitedToStores");
            }
        }
        
        private bool _Published;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Published")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Published is required.")]
        public virtual bool Published
        {
            get
            {
                return this._Published;
            }
            set
            {
                this._Published = value;
                this.OnPropertyChanged("Published");
            }
        }
        
        private bool _Deleted;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Deleted")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Deleted is required.")]
        public virtual bool Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                this._Deleted = value;
                this.OnPropertyChanged("Deleted");
            }
        }
        
        private int _DisplayOrder;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayOrder")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="DisplayOrder is required.")]
        public virtual int DisplayOrder
        {
            get
            {
                return this._DisplayOrder;
            }
            set
            {
                this._DisplayOrder = value;
                this.OnPropertyChanged("DisplayOrder");
            }
        }
        
        private System.DateTimeOffset _CreatedOnUtc;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CreatedOnUtc")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="CreatedOnUtc is required.")]
        public virtual System.DateTimeOffset CreatedOnUtc
        {
            get
            {
                return this._CreatedOnUtc;
            }
            set
            {
                this._CreatedOnUtc = value;
                this.OnPropertyChanged("CreatedOnUtc");
            }
        }
        
        private System.DateTimeOffset _UpdatedOnUtc;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UpdatedOnUtc")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="UpdatedOnUtc is required.")]
        public virtual System.DateTimeOffset UpdatedOnUtc
        {
            get
            {
                return this._UpdatedOnUtc;
            }
            set
            {
                this._UpdatedOnUtc = value;
                this.OnPropertyChanged("UpdatedOnUtc");
            }
        }
        
        private int _Id;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Id is required.")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    
    public static class ExtensionMethods
    {
        public static CategorySingle ByKey(this DataServiceQuery<Category> _source, IDictionary<string, object> _keys)
        {
            return new CategorySingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }

        public static CategorySingle ByKey(this DataServiceQuery<Category> _source, System.Int32 id)
        {
            IDictionary<string, object> _keys = new System.Collections.Generic.Dictionary<string, object>();
            _keys.Add("Id", id);
            return new CategorySingle(_source.Context, _source.GetKeyPath(Serializer.GetKeyString(_source.Context, _keys)));
        }
    }
}
