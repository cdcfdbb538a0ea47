// Stands in for PanCardView.CarouselView (ItemsSource, ItemTemplate, CurrentItemIndex, IsCyclical, HasSwipe),
// used in HomePage.xaml only, and maps the XAML namespace that names the assembly PanCardView onto this assembly.
// A plain view that lays its items out in a row from the template, so every card is on the screen.
using System.Collections;
using Xamarin.Forms;

[assembly: XmlnsDefinition("clr-namespace:PanCardView;assembly=PanCardView", "PanCardView")]

namespace PanCardView
{
    public class CarouselView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselView), null,
                propertyChanged: (b, o, n) => BindableLayout.SetItemsSource(((CarouselView)b).cards, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselView), null,
                propertyChanged: (b, o, n) => BindableLayout.SetItemTemplate(((CarouselView)b).cards, (DataTemplate)n));

        /// <summary>
        /// Only stored: nothing here moves to this index or changes it, unlike the real
        /// CarouselView, which shows the card at CurrentItemIndex and updates it on a swipe.
        /// </summary>
        public static readonly BindableProperty CurrentItemIndexProperty =
            BindableProperty.Create(nameof(CurrentItemIndex), typeof(int), typeof(CarouselView), 0, BindingMode.TwoWay);

        /// <summary>
        /// IsCyclical and HasSwipe are likewise kept without effect, since this view has no
        /// swiping.
        /// </summary>
        public static readonly BindableProperty IsCyclicalProperty =
            BindableProperty.Create(nameof(IsCyclical), typeof(bool), typeof(CarouselView), true);

        public static readonly BindableProperty HasSwipeProperty =
            BindableProperty.Create(nameof(HasSwipe), typeof(bool), typeof(CarouselView), true);

        readonly StackLayout cards = new StackLayout { Orientation = StackOrientation.Horizontal };

        public CarouselView()
        {
            Content = cards;
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public int CurrentItemIndex
        {
            get => (int)GetValue(CurrentItemIndexProperty);
            set => SetValue(CurrentItemIndexProperty, value);
        }

        public bool IsCyclical
        {
            get => (bool)GetValue(IsCyclicalProperty);
            set => SetValue(IsCyclicalProperty, value);
        }

        public bool HasSwipe
        {
            get => (bool)GetValue(HasSwipeProperty);
            set => SetValue(HasSwipeProperty, value);
        }
    }
}
