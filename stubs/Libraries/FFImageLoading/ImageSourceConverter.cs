// Stands in for FFImageLoading.Forms.ImageSourceConverter: text to ImageSource (a web address to a
// UriImageSource, anything else to a FileImageSource), as the package does.
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
                return null;
            if (Uri.TryCreate(value, UriKind.Absolute, out var uri) && !uri.IsFile)
                return ImageSource.FromUri(uri);
            return ImageSource.FromFile(value);
        }
    }
}
