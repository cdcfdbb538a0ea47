using Xamarin.Forms;

namespace WelveTia.CustomControl
{
    /// <summary>
    /// Entry of the login, register and password forms, drawn with an underline of LineColor.
    /// </summary>
    public class ImageEntry : Entry
    {
        public static readonly BindableProperty LineColorProperty = BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(ImageEntry), Color.White);

        public Color LineColor
        {
            get { return (Color)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }
    }
}
