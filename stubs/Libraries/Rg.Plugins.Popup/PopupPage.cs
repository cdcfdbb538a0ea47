// Stands in for Rg.Plugins.Popup.Pages.PopupPage (a page shown over the current one; HasSystemPadding, Animation),
// and maps the XAML namespaces that name the assembly Rg.Plugins.Popup onto this assembly.
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

[assembly: XmlnsDefinition("clr-namespace:Rg.Plugins.Popup.Pages;assembly=Rg.Plugins.Popup", "Rg.Plugins.Popup.Pages")]
[assembly: XmlnsDefinition("clr-namespace:Rg.Plugins.Popup.Animations;assembly=Rg.Plugins.Popup", "Rg.Plugins.Popup.Animations")]

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty HasSystemPaddingProperty =
            BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage), null);

        public PopupPage()
        {
            BackgroundColor = Color.FromHex("#80000000");
        }

        public bool HasSystemPadding
        {
            get => (bool)GetValue(HasSystemPaddingProperty);
            set => SetValue(HasSystemPaddingProperty, value);
        }

        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }
    }
}
