using Xamarin.Forms;
using WelveTia.Helper;

namespace WelveTia.Views
{
    /// <summary>
    /// The page the menu's video item opens. The code names no video to play, so it shows its
    /// title and the footer only.
    /// </summary>
    class VideoPlayerPage : ContentPage
    {
        public VideoPlayerPage()
        {
            BackgroundColor = Color.White;
            Title = strings.get("VideoPlayer");
            var content = new StackLayout();
            content.Children.Add(new CustomLabelBold { Text = Title, FontSize = 16, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.StartAndExpand });
            content.Children.Add(new Controls.Footer("Home", this));
            Content = content;
        }
    }
}
