/*
 * Formats a product attribute value as its name, followed by its price adjustment in square
 * brackets when that text is not empty.
 */
using Albelio.Web.Models.Catalog;
using System;

namespace WelveTia.Helper
{
    public static class ExtensionMethods
    {
        public static string ToString(this ProductAttributeValueModel value)
        {
            var str = value.Name;
            if (!String.IsNullOrEmpty(value.PriceAdjustment))
                str += " [" + value.PriceAdjustment + "]";
            return str;
        }
    }
}
