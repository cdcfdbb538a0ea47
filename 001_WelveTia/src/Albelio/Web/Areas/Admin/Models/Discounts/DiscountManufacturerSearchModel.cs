using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.OData.Client;

namespace Albelio.Web.Areas.Admin.Models.Discounts
{
    /// <summary>
    /// Represents a discount manufacturer search model
    /// </summary>
    [OriginalName("DiscountManufacturerSearchModel")]
    public partial class DiscountManufacturerSearchModel : INotifyPropertyChanged
    {
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DiscountId;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _AvailablePageSizes;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Draw;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Start;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Length;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();

        public DiscountManufacturerSearchModel() { }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static DiscountManufacturerSearchModel CreateDiscountManufacturerSearchModel(int discountId, int start, int length)
        {
            return new DiscountManufacturerSearchModel { DiscountId = discountId, Start = start, Length = length };
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DiscountId")]
        [Required(ErrorMessage = "DiscountId is required.")]
        public virtual int DiscountId
        {
            get { return _DiscountId; }
            set
            {
                _DiscountId = value;
                OnPropertyChanged("DiscountId");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("AvailablePageSizes")]
        public virtual string AvailablePageSizes
        {
            get { return _AvailablePageSizes; }
            set
            {
                _AvailablePageSizes = value;
                OnPropertyChanged("AvailablePageSizes");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Draw")]
        public virtual string Draw
        {
            get { return _Draw; }
            set
            {
                _Draw = value;
                OnPropertyChanged("Draw");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Start")]
        [Required(ErrorMessage = "Start is required.")]
        public virtual int Start
        {
            get { return _Start; }
            set
            {
                _Start = value;
                OnPropertyChanged("Start");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Length")]
        [Required(ErrorMessage = "Length is required.")]
        public virtual int Length
        {
            get { return _Length; }
            set
            {
                _Length = value;
                OnPropertyChanged("Length");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DynamicProperties")]
        [ContainerProperty]
        public virtual IDictionary<string, object> DynamicProperties
        {
            get { return _DynamicProperties; }
            set
            {
                _DynamicProperties = value;
                OnPropertyChanged("DynamicProperties");
            }
        }

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;

        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
