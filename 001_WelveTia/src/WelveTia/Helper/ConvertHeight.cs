using System;
using System.Globalization;
using Xamarin.Forms;

namespace WelveTia.Helper
{
    /// <summary>
    /// Turns a number bound from the view model (HomePage binds ParentCategoryId, which the view
    /// models fill with a height) into a HeightRequest.
    /// </summary>
    public class ConvertHeight : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToDouble(value, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
