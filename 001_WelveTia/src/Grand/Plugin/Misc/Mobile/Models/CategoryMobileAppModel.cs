/*
 * Extends the mobile category model with per-row cart and button state for the app's product list.
 * Each setter stores the new value and then calls the inherited OnPropertyChanged with the
 * property's own name. No setter checks for an unchanged value, so assigning the same value again
 * still makes that call.
 */
namespace Grand.Plugin.Misc.Mobile.Models
{
    /// <summary>
    /// A CategoryMobileModel as the app shows it in a product list, with the add-to-cart and
    /// quantity buttons' state of that row.
    /// </summary>
    public class CategoryMobileAppModel : CategoryMobileModel
    {
        private int _QuantityCart;
        public int QuantityCart
        {
            get { return _QuantityCart; }
            // The string passed must match the property name exactly, so renaming a property here
            // means changing its string too.
            set { _QuantityCart = value; OnPropertyChanged("QuantityCart"); }
        }

        private int _CartItemId;
        public int CartItemId
        {
            get { return _CartItemId; }
            set { _CartItemId = value; OnPropertyChanged("CartItemId"); }
        }

        private bool _ShowQuantity;
        public bool ShowQuantity
        {
            get { return _ShowQuantity; }
            set { _ShowQuantity = value; OnPropertyChanged("ShowQuantity"); }
        }

        private bool _Show_AddToCart;
        public bool Show_AddToCart
        {
            get { return _Show_AddToCart; }
            set { _Show_AddToCart = value; OnPropertyChanged("Show_AddToCart"); }
        }

        private bool _Show_QuantityPlus;
        public bool Show_QuantityPlus
        {
            get { return _Show_QuantityPlus; }
            set { _Show_QuantityPlus = value; OnPropertyChanged("Show_QuantityPlus"); }
        }

        /// <summary>
        /// Hidn_QuantityPlus has its own field, apart from Show_QuantityPlus; nothing here keeps
        /// the two opposite, so callers must set both.
        /// </summary>
        private bool _Hidn_QuantityPlus;
        public bool Hidn_QuantityPlus
        {
            get { return _Hidn_QuantityPlus; }
            set { _Hidn_QuantityPlus = value; OnPropertyChanged("Hidn_QuantityPlus"); }
        }
    }
}
