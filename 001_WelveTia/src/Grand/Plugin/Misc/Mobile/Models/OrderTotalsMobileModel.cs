using System.CodeDom.Compiler;
using Microsoft.OData.Client;

namespace Grand.Plugin.Misc.Mobile.Models
{
    [OriginalName("OrderTotalsMobileModel")]
    public class OrderTotalsMobileModel : global::Albelio.Web.Models.ShoppingCart.OrderTotalsModel
    {
        #region Static Methods

            /// <summary>
            /// Create an instance of type OrderTotalsMobileModel
            /// </summary>
            /// <param name="isEditable">Initial value of "IsEditable".</param>
            /// <param name="subTotalVal">Initial value of "SubTotalVal".</param>
            /// <param name="cartItemCount">Initial value of "CartItemCount".</param>
            /// <param name="subTotalDiscountVal">Initial value of "SubTotalDiscountVal".</param>
            /// <param name="requiresShipping">Initial value of "RequiresShipping".</param>
            /// <param name="hideShippingTotal">Initial value of "HideShippingTotal".</param>
            /// <param name="displayTax">Initial value of "DisplayTax".</param>
            /// <param name="displayTaxRates">Initial value of "DisplayTaxRates".</param>
            /// <param name="orderTotalDiscountVal">Initial value of "OrderTotalDiscountVal".</param>
            /// <param name="redeemedRewardPoints">Initial value of "RedeemedRewardPoints".</param>
            /// <param name="willEarnRewardPoints">Initial value of "WillEarnRewardPoints".</param>
            /// <param name="orderTotalVal">Initial value of "OrderTotalVal".</param>
            [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
            public static OrderTotalsMobileModel CreateOrderTotalsMobileModel(bool isEditable, decimal subTotalVal, int cartItemCount, decimal subTotalDiscountVal, bool requiresShipping, bool hideShippingTotal, bool displayTax, bool displayTaxRates, decimal orderTotalDiscountVal, int redeemedRewardPoints, int willEarnRewardPoints, decimal orderTotalVal)
            {
                return new OrderTotalsMobileModel
                {
                    IsEditable = isEditable,
                    SubTotalVal = subTotalVal,
                    CartItemCount = cartItemCount,
                    SubTotalDiscountVal = subTotalDiscountVal,
                    RequiresShipping = requiresShipping,
                    HideShippingTotal = hideShippingTotal,
                    DisplayTax = displayTax,
                    DisplayTaxRates = displayTaxRates,
                    OrderTotalDiscountVal = orderTotalDiscountVal,
                    RedeemedRewardPoints = redeemedRewardPoints,
                    WillEarnRewardPoints = willEarnRewardPoints,
                    OrderTotalVal = orderTotalVal
                };
            }
        #endregion
        #region Properties

        /// <summary>
        /// There are no comments for Discount in the schema.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Discount;
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Discount")]
        public virtual string Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                this._Discount = value;
                this.OnPropertyChanged("Discount");
            }
        }
        #endregion
        public OrderTotalsMobileModel()
        {
        }
    }
}
