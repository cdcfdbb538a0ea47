// Stands in for Xamarin.Forms.GoogleMaps (Position, Pin, and a Map view). The app declares a Pin field and a
// Position alias; a Map here shows its pins as a list of labels.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;

namespace Xamarin.Forms.GoogleMaps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class Pin : BindableObject
    {
        public string Label { get; set; }
        public string Address { get; set; }
        public Position Position { get; set; }
    }

    public class Map : ContentView
    {
        readonly StackLayout list = new StackLayout();

        public Map()
        {
            Content = list;
            Pins.CollectionChanged += (s, e) => ShowPins();
        }

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

        void ShowPins()
        {
            list.Children.Clear();
            foreach (var pin in Pins)
                list.Children.Add(new Label
                {
                    Text = string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.#####}, {2:0.#####}) {3}",
                        pin.Label, pin.Position.Latitude, pin.Position.Longitude, pin.Address).TrimEnd()
                });
        }
    }
}
