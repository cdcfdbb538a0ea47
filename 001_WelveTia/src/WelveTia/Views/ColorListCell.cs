/*
 * Builds a list row that shows a bound item's Name as black text on the left and a 50-by-50 square
 * coloured from its ColorSquaresRgb value on the right. Both bindings resolve against whatever
 * BindingContext the cell is given.
 */
using Xamarin.Forms;
using WelveTia.Helper;

namespace WelveTia.Views
{
    class ColorListCell : ViewCell
    {
        private BoxView colorBoxView;
        private CustomLabel colorNameLabel;

        private StackLayout wrapper;
        public ColorListCell()
        {

            wrapper = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Margin = 5,
            };

            colorNameLabel = new CustomLabel()
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.Black,
                FontSize = 18,
            };
            colorNameLabel.SetBinding(Label.TextProperty, "Name");

            colorBoxView = new BoxView()
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = 50,
                WidthRequest = 50,
            };
            colorBoxView.SetBinding(BoxView.ColorProperty, "ColorSquaresRgb");

            // Children are laid out in insertion order, so the label comes before the square.
            wrapper.Children.Add(colorNameLabel);
            wrapper.Children.Add(colorBoxView);

            this.View = wrapper;
           

        }

    }

}
