/*
 * Holds small view helpers: a black button with white text and a one-unit black border, labels in
 * a regular or bold font, a plain entity reference, and a product attribute value that prints as
 * text. The button and labels choose their font family in their constructors by checking the
 * static WebApiServices.LanguageId.
 */
using System;
using Albelio.Web.Models.Catalog;
using WelveTia.Models;

namespace WelveTia.Helper
{
    public class BorderButton:Xamarin.Forms.Button
    {
        public BorderButton()
        {
            BackgroundColor=Xamarin.Forms.Color.Black;
            
            TextColor = Xamarin.Forms.Color.White;
            BorderColor = Xamarin.Forms.Color.Black;
            BorderWidth =1;
            if (WebApiServices.LanguageId==1)
            {
                FontFamily = "MyAwesomeEnglishBold";
            }
            else
            {
                FontFamily = "MyAwesomeEnglishBold";
            }
        }
    }

    /// <summary>
    /// Names one target entity by its id, name and type.
    /// </summary>
    public class UrlType
    {
        public int EntityId { get; set; }
        public string EntityName { get; set; }
        public string EntityType { get; set; }
    }
    public class CustomLabel : Xamarin.Forms.Label
    {
        public CustomLabel()
        {
            if (WebApiServices.LanguageId == 1)
            {
                FontFamily = "MyAwesomeEnglish";
            }
            else
            {
                FontFamily = "MyAwesomeEnglish";
            }
        }
    }
    public class CustomLabelBold : Xamarin.Forms.Label
    {
        public CustomLabelBold()
        {
            if (WebApiServices.LanguageId == 1)
            {
                FontFamily = "MyAwesomeEnglishBold";
            }
            else
            {
                FontFamily = "MyAwesomeEnglishBold";
            }
        }
    }

    /// <summary>
    /// ToString returns Name, plus the price adjustment in square brackets when it is not empty. A
    /// list or picker that shows items through ToString therefore displays both parts.
    /// </summary>
    public class ProductAttributeValueModelWrapper : ProductAttributeValueModel
    {
        public override string ToString()
        {
            var str = Name;
            if (!String.IsNullOrEmpty(PriceAdjustment))
                str += " [" + PriceAdjustment + "]";
            return str;
        }
    }
}
