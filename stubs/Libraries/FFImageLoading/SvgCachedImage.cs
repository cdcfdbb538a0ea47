// Stands in for FFImageLoading.Svg.Forms.SvgCachedImage (a CachedImage that shows an .svg file), and maps the
// XAML namespace that names the assembly FFImageLoading.Svg.Forms onto this assembly.
using FFImageLoading.Forms;
using Xamarin.Forms;

[assembly: XmlnsDefinition("clr-namespace:FFImageLoading.Svg.Forms;assembly=FFImageLoading.Svg.Forms", "FFImageLoading.Svg.Forms")]

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
