using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using WelveTia.Helper;

namespace WelveTia.Views
{
    class RewardPointsPage : ContentPage
    {
        /// <summary>
        /// Shows an ActivityIndicator as the page content first, then starts the Task.Run work; the
        /// constructor returns without waiting for that task.
        /// </summary>
        public RewardPointsPage()
        {
            BackgroundColor = Color.White;
            Title = strings.get("RewardPoints");
            Content = new ActivityIndicator();
            // The lambda runs on a thread-pool thread rather than the UI thread, so any work in it
            // runs while the page is already being shown.
            Task.Run((Action)(() =>
            {

                var content = new StackLayout();
                new ScrollView { Content = content };
            }));
        }
        /// <summary>
        /// Builds one reward-points history entry as a Frame card around a horizontal StackLayout.
        /// The caller receives the Frame, not the inner layout. model must be non-null, since its
        /// members are read for every label.
        /// </summary>
        public Frame createStackLayout(Albelio.Web.Models.Order.RewardPointsHistoryModel model)
        {
            StackLayout sr = new StackLayout
            { Orientation = StackOrientation.Horizontal, Padding = 5 };
            Frame frame = new Frame
            {
                CornerRadius = 5,
                BackgroundColor = Color.White,
                Padding = 5,
                BorderColor = Color.WhiteSmoke,
                HasShadow = false,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = sr
            };


            // Each label's text is a localized caption from strings.get, then " : ", then the
            // value. The date uses DateTime.ToString() with no format, so its text follows the
            // current culture.
            sr.Children.Add(new CustomLabel
            {
                Text = strings.get("date") + " : " + model.CreatedOn.DateTime.ToString(),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment= TextAlignment.Start
            });
            
            sr.Children.Add(new CustomLabel
            {
                Text = strings.get("points") + " : " +model.Points.ToString(),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });
             
            sr.Children.Add(new CustomLabel
            {
                Text = strings.get("pointsbalance") + " : " + model.PointsBalance,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });

            sr.Children.Add(new CustomLabel
            {
                Text = strings.get("message") + " : " + model.Message,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Start
            });


            // A 0.5-high WhiteSmoke BoxView drawn as a thin line; FillAndExpand lets it take the
            // row's leftover width.
            sr.Children.Add(new BoxView
            {
                Color = Color.WhiteSmoke,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            });

            return frame;
        }

       

    }
}
