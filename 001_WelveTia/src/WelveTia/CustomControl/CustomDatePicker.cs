/*
 * Extends the Xamarin.Forms date picker with a string placeholder.
 */
using Xamarin.Forms;

namespace WelveTia.CustomControl
{
    public class CustomDatePicker : DatePicker
    {
        /// <summary>
        /// Registered under the name Placeholder, typed string, null by default, two-way binding by
        /// default.
        /// </summary>
        public static readonly BindableProperty EnterTextProperty = BindableProperty.Create(propertyName: "Placeholder", returnType: typeof(string), declaringType: typeof(CustomDatePicker), defaultValue: null, defaultBindingMode: BindingMode.TwoWay);
        public string Placeholder { get; set; }
    }
}
