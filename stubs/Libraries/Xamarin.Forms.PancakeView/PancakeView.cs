// Stands in for Xamarin.Forms.PancakeView (PancakeView with CornerRadius, Border and Shadow; Border; DropShadow),
// used in XAML only, and maps the XAML namespace that names the assembly Xamarin.Forms.PancakeView onto this
// assembly. A plain ContentView that keeps its corner, border and shadow settings.
using Xamarin.Forms;

[assembly: XmlnsDefinition("clr-namespace:Xamarin.Forms.PancakeView;assembly=Xamarin.Forms.PancakeView", "Xamarin.Forms.PancakeView")]

namespace Xamarin.Forms.PancakeView
{
    public class PancakeView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(PancakeView), default(CornerRadius));

        public static readonly BindableProperty BorderProperty =
            BindableProperty.Create(nameof(Border), typeof(Border), typeof(PancakeView), null);

        public static readonly BindableProperty ShadowProperty =
            BindableProperty.Create(nameof(Shadow), typeof(DropShadow), typeof(PancakeView), null);

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public Border Border
        {
            get => (Border)GetValue(BorderProperty);
            set => SetValue(BorderProperty, value);
        }

        public DropShadow Shadow
        {
            get => (DropShadow)GetValue(ShadowProperty);
            set => SetValue(ShadowProperty, value);
        }
    }

    public class Border : BindableObject
    {
        public Color Color { get; set; } = Color.Default;
        public int Thickness { get; set; }
    }

    public class DropShadow : BindableObject
    {
        public float BlurRadius { get; set; } = 10;
        public Color Color { get; set; } = Color.Black;
        public Point Offset { get; set; } = new Point(0, 0);
        public float Opacity { get; set; } = 0.4f;
    }
}
