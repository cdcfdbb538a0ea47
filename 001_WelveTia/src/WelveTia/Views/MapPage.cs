using System;
using System.Globalization;
using Albelio.Web.Models.Common;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using WelveTia.Helper;
using Map = Xamarin.Forms.GoogleMaps.Map;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace WelveTia.Views
{
    /// <summary>
    /// Picks where an address is: the pin starts at the address being edited, else at the device's
    /// position, and the address text is typed under the map. Confirming hands the position and the
    /// text to AddEditAddressPage; strPlaceTypePickup is passed on as its regest.
    /// </summary>
    public class MapPage : ContentPage
    {
        readonly AddressModel address;
        readonly int strPlaceTypePickup;
        readonly Map map = new Map { HeightRequest = 300 };
        readonly Entry addressEntry;
        /// <summary>
        /// This is null until OnAppearing finds coordinates, and it stays null when neither the
        /// address nor the device supplies one.
        /// </summary>
        Position? position;

        public MapPage(AddressModel address = null, int strPlaceTypePickup = 0)
        {
            this.address = address;
            this.strPlaceTypePickup = strPlaceTypePickup;
            Title = strings.get("MyAddress");
            BackgroundColor = Color.White;

            addressEntry = new Entry { Text = address?.Address1, Placeholder = strings.get("MyAddress"), TextColor = Color.Black };
            // The pin is rebuilt on each keystroke so its Address follows the entry text.
            addressEntry.TextChanged += (s, e) => ShowPin();
            var confirm = new Button { Text = strings.get("next"), BackgroundColor = (Color)Application.Current.Resources["Primary"], TextColor = Color.White };
            confirm.Clicked += Confirm_Clicked;

            Content = new StackLayout { Padding = 10, Children = { map, addressEntry, confirm } };
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Once a position exists, later appearances, such as returning from
            // AddEditAddressPage, keep it instead of reading the address or the device again.
            if (position != null)
                return;

            // Coordinates are stored as text. Invariant parsing reads "30.5" as 30.5 under any
            // device locale. If either value is missing or unparsable, the device location is
            // used.
            if (address != null && double.TryParse(address.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                && double.TryParse(address.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var lng))
            {
                position = new Position(lat, lng);
            }
            else
            {
                // With no fix the address is saved without coordinates.
                var location = await Geolocation.GetLocationAsync();
                if (location != null)
                    position = new Position(location.Latitude, location.Longitude);
            }
            ShowPin();
        }

        void ShowPin()
        {
            // Clearing first keeps at most one pin on the map.
            map.Pins.Clear();
            if (position != null)
                map.Pins.Add(new Pin { Label = strings.get("MyAddress"), Address = addressEntry.Text, Position = position.Value });
        }

        async void Confirm_Clicked(object sender, EventArgs e)
        {
            // Invariant formatting writes a dot separator, matching how OnAppearing parses. With
            // no position, both strings are null.
            string lat = position?.Latitude.ToString(CultureInfo.InvariantCulture);
            string lng = position?.Longitude.ToString(CultureInfo.InvariantCulture);
            // The second argument is true only when an existing address was passed in.
            await Navigation.PushAsync(new AddEditAddressPage(address, address != null, lat, lng, addressEntry.Text, strPlaceTypePickup));
        }
    }
}
