/*
 * Builds the Shell flyout footer in code: a tappable privacy-policy row over a faint gray
 * separator, both inside a white container that is assigned to FlyoutFooter. Taps anywhere on the
 * row go to PrivacyPolicyClicked.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;

namespace WelveTia
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Each call creates a new set of views and replaces whatever footer was set before.
        /// </summary>
        private void BuildFlyoutFooter()
        {
            #region FlyoutFooter
            TapGestureRecognizer privacyPolicyTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The recognizer sits on the whole row, so the label, the arrow and the gap between
            // them all respond to a tap.
            privacyPolicyTap.Tapped += PrivacyPolicyClicked;
            // The arrow image's source also goes through TranslateExtension, then through the
            // implicit string-to-ImageSource conversion.
            StackLayout privacyPolicyRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 35,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(15, 0, 10, 0),
                GestureRecognizers = {
                    privacyPolicyTap
                },
                Children =
                {
                    new Label
                    {
                        // The markup extension is called directly, outside XAML, with a null
                        // service provider, and its result is cast to string.
                        Text = (string)((IMarkupExtension)new TranslateExtension { Text = "PrivacyPolicy" }).ProvideValue(null),
                        TextColor = Color.Black,
                        FontSize =18,
                        VerticalTextAlignment = TextAlignment.End,
                        VerticalOptions= LayoutOptions.EndAndExpand,
                        HorizontalOptions=LayoutOptions.StartAndExpand
                    },
                    new Image
                    {
                        HeightRequest=15,
                        WidthRequest=15,
                        Source=(ImageSource)(string)((IMarkupExtension)new TranslateExtension { Text = "arrowrightblack" }).ProvideValue(null),
                        VerticalOptions =LayoutOptions.CenterAndExpand,
                        HorizontalOptions =LayoutOptions.EndAndExpand
                    }
                }
            };
            // The BoxView is 0.5 high at 0.5 opacity, 5 units below the row, and acts as the
            // divider.
            StackLayout SpaceLine = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 50,
                BackgroundColor = Color.White,
                Children =
            {
                privacyPolicyRow,
                new BoxView
                {
                    Color=Color.Gray,
                    HeightRequest=0.5,
                    Opacity=0.5,
                    Margin=new Thickness(0,5,0,0),

                }
            }
            };
            FlyoutFooter = SpaceLine;
            #endregion
        }
    }
}
