/*
 * Builds the views for the language and help entries of the shell's flyout menu in code, one
 * nested template class per entry. Each template holds a reference to the owning AppShell, and
 * LoadDataTemplate returns a fresh view tree each time it is called. Each row is a 50-unit-high
 * outer stack that holds a horizontal content row above a thin divider line. Labels take their
 * text from TranslateExtension lookups at build time. Only the language row reacts to input: a tap
 * on it runs the shell's ChangeLanguageClicked handler.
 */
using WelveTia.Helper;
using WelveTia.Views;

using Xamarin.Forms;
using Xamarin.Essentials;
using WelveTia.Services;

using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace WelveTia
{
    public partial class AppShell
    {
        private sealed partial class MenuItemTemplate5
        {
            /// <summary>
            /// Must be set before LoadDataTemplate runs, because the tap handler is taken from it;
            /// a null root throws when the gesture is wired.
            /// </summary>
            internal AppShell root;
            internal object[] parentValues;

            /// <summary>
            /// Creates new label, image and gesture objects on every call, so the returned tree is
            /// never shared between menu items.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var changeLanguageGesture = new TapGestureRecognizer();
                // The shell's handler is hooked up here, so the language change itself stays in
                // AppShell and this template only builds the view.
                changeLanguageGesture.Tapped += root.ChangeLanguageClicked;
                changeLanguageGesture.NumberOfTapsRequired = 1;

                // The translated text is read once, when the view is built, so the label does not
                // update by itself if the language changes later.
                IMarkupExtension languageText = new TranslateExtension { Text = "Language" };
                var LanguageLabel = new Label
                {
                    Text = (string)languageText.ProvideValue(null),
                    TextColor = Color.Black,
                    FontSize = 18,
                    VerticalTextAlignment = TextAlignment.End,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                };

                // The arrow image name is resolved through the same translation lookup as the
                // text; the file name it yields converts to an ImageSource.
                IMarkupExtension arrowSource = new TranslateExtension { Text = "arrowrightblack" };
                var arrow = new Image()
                {
                    HeightRequest = 15,
                    WidthRequest = 15,
                    Source = (ImageSource)(string)arrowSource.ProvideValue(null),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };

                return new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 50,
                    BackgroundColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                        {
                            new StackLayout
                            {
                                // The tap gesture is attached to this inner row and not the outer
                                // stack, so only taps on the label-and-arrow row fire, not taps on
                                // the divider.
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 35,

                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.EndAndExpand,
                                Margin = new Thickness(15, 0, 10, 0),
                                Children = { LanguageLabel, arrow },
                                GestureRecognizers = { changeLanguageGesture },
                            },

                            new BoxView
                            {
                                Color = Color.Gray,
                                HeightRequest = 0.5,
                                Opacity = 0.5,
                                Margin = new Thickness(0, 5, 0, 0)
                            },
                        }
                };
            }
        }

        /// <summary>
        /// Builds a plain "Help" row with no gesture, styled apart from the language row by smaller
        /// grey text and a grey background.
        /// </summary>
        private sealed class MenuItemTemplate6
        {
            internal AppShell root;
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                IMarkupExtension helpText = new TranslateExtension { Text = "Help" };
                var helpLabel = new Label
                {
                    Text = (string)helpText.ProvideValue(null),
                    TextColor = Color.Gray,
                    FontSize = 13,
                    VerticalTextAlignment = TextAlignment.End,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                };

                // The Color constructor gets three equal channels and an alpha of 1, so the
                // background is an opaque neutral grey.
                return new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 50,
                    BackgroundColor = new Color(0.9333333373069763, 0.9333333373069763, 0.9333333373069763, 1),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                        {
                            new StackLayout
                            {
                                // The layout values match the language row, so both entries line
                                // up in the menu even though this row holds only a label.
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 35,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.EndAndExpand,
                                Margin = new Thickness(15, 0, 10, 0),
                                Children = { helpLabel }
                            },
                            new BoxView
                            {
                                Color = Color.White,
                                HeightRequest = 0.5,
                                Opacity = 0.5,
                                Margin = new Thickness(0, 5, 0, 0)
                            },
                        }
                };
            }
        }

        private sealed partial class MenuItemTemplate10
        {
            /// <summary>
            /// Carries the owning shell and parent values in the same way as the other template
            /// classes in AppShell.
            /// </summary>
            internal AppShell root;
            internal object[] parentValues;
        }
    }
}
