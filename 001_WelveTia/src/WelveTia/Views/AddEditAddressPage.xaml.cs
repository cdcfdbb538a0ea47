/*
 * A page for creating or editing a customer address. The constructor takes an optional existing
 * address, an edit flag, map coordinates and address text, and a mode value, then prefills the
 * form and splits the stored Address2 text back into separate fields. OnAppearing has the view
 * model load the address form model and customer info. The save handler checks the pickers and
 * entries and flags any that fail. It then rebuilds Address2, and on a worker thread calls the web
 * API to add or edit the address. Back on the main thread it refreshes other pages' address lists
 * and navigates by platform and mode. Delete follows the same worker-then-main-thread pattern.
 */
using System;
using System.Threading.Tasks;
using Albelio.Core.Domain.Customers;
using Albelio.Core.Domain.Directory;
using Albelio.Web.Models.Common;
using Albelio.Web.Models.Directory;
using Xamarin.Forms;
using WelveTia.ViewModels;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using Microsoft.AspNetCore.Mvc.Rendering;
using WelveTia.CustomControl;
using Acr.UserDialogs;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Essentials;
using System.Threading;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddEditAddressPage : ContentPage
    {
        /// <summary>
        /// Serves as the page's BindingContext; the save handler fills its
        /// EditCustomerAddressModel.Address before sending it.
        /// </summary>
        AccountViewModel viewModel;
        /// <summary>
        /// Chosen in the constructor; at save time it picks between the web API's edit and add
        /// calls.
        /// </summary>
        bool edit;
        private Pin currentPin;
        public int MapKM = 0;
        private Entry seachAddress;
        public AddEditAddressPage(AddressModel address = null, bool edit = false, string Latitude = null, string Longitude = null, string addressDetails = null, int regest = 0)
        {
            // InitializeComponent must run first, because the steps below set the entries, buttons
            // and pickers it creates.
            InitializeComponent();
            this.edit = edit;
            Regest = regest;
            // The Skip element is shown only in mode 2; modes 0 and 1 hide it.
            Skip.IsVisible = regest == 2;
            LatitudeString = Latitude;
            LongitudeString = Longitude;
            AddressDetails = addressDetails;

            // The address text passed in from the map prefills both the city entry and the street
            // entry, and also serves as their placeholder.
            address3Entry.Text = AddressDetails;
            address1Entry.Text = AddressDetails;
            address3Entry.Placeholder = AddressDetails;
            address1Entry.Placeholder = AddressDetails;

            BindingContext = viewModel = new AccountViewModel();

            // Result blocks the constructor until each SecureStorage read completes.
            var FirstName = SecureStorage.GetAsync("FirstName").Result;
            var LastName = SecureStorage.GetAsync("LastName").Result;
            var Email = SecureStorage.GetAsync("Email").Result;

            // A new address has no server record yet, so the delete button is hidden.
            if (address == null)
            {
                btnDelete.IsVisible = false;
            }

            if (address != null)
            {
                if (!String.IsNullOrEmpty(address.Address2))
                {
                    // Address2 is stored as keyword/value pairs separated by spaces, and the save
                    // handler builds it in that form. For example, " Floor 3 Appartment 12" splits
                    // into "", "Floor", "3", "Appartment", "12", which gives Floor 3 and
                    // Appartment 12.
                    var Floor = address.Address2.Split(' ');

                    if (Floor != null && Floor.Length > 0)
                    {
                        // The loop stops one token short of the end, so Floor[i + 1] stays in
                        // range. A keyword that is the last token gets no value, and only the
                        // single word after a keyword is taken.
                        for (int i = 0; i < Floor.Length - 1; i++)
                        {
                            if (Floor[i] == "Street")
                            {
                                address.Street = Floor[i + 1];
                            }

                            else if (Floor[i] == "Buildingnumber")
                            {
                                address.BuildingNumber = Floor[i + 1];
                            }

                            else if (Floor[i] == "Floor")
                            {
                                address.Floor = Floor[i + 1];
                            }

                            else if (Floor[i] == "Appartment")
                            {
                                address.Appartment = Floor[i + 1];
                            }

                            else if (Floor[i] == "Landmark")
                            {
                                address.Landmark = Floor[i + 1];
                            }
                        }
                    }
                }

                // The stored name and email overwrite whatever the passed address carried before
                // it becomes CurrentAddress.
                address.LastName = LastName;
                address.FirstName = FirstName;
                address.Email = Email;
                viewModel.CurrentAddress = address;
            }

            button.Text = edit ? strings.get("save") : strings.get("AddAddress");
        }

        private async void TapGestureRecognizer_Back_Tapped(object sender, EventArgs e)
        {

            // IsBusy guards against repeated taps pushing the map page more than once. The finally
            // block clears it even when the push fails.
            if (IsBusy) return;

            IsBusy = true;
            try
            {
                // Any exception from the push is swallowed, so the user stays on this page.
                await Navigation.PushAsync(new MapPage(null, 1));
            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }

        }
        CancellationTokenSource cts;
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The form model is requested only while it is still null. Later appearances reuse the
            // one already loaded. The save handler relies on it being present.
            if (viewModel.EditCustomerAddressModel == null)
            {
                viewModel.LoadPrepareAddressCommand.Execute(null);
            }

            viewModel.LoadCustomerInfoCommand.Execute(null);

        }

        private void TapGestureRecognizer_Tapped_Save(object sender, EventArgs e)
        {
            bool isValid = true;

            var lat = Convert.ToDouble(viewModel.EditCustomerAddressModel.Address.Latitude, System.Globalization.CultureInfo.InvariantCulture);
            var lng = Convert.ToDouble(viewModel.EditCustomerAddressModel.Address.Longitude, System.Globalization.CultureInfo.InvariantCulture);

            Shorthand.Geodesy.GeodeticCoordinate coordinatesA = new Shorthand.Geodesy.GeodeticCoordinate();
            coordinatesA.Latitude = lat;
            coordinatesA.Longitude = lng;

            Shorthand.Geodesy.GeodeticCoordinate coordinatesB = new Shorthand.Geodesy.GeodeticCoordinate
            {
                Latitude = 31.2001,
                Longitude = 29.9187,
            };

            Shorthand.Geodesy.DistanceCalculator.Haversine(coordinatesA, coordinatesB);

            var FirstName = SecureStorage.GetAsync("FirstName").Result;
            var LastName = SecureStorage.GetAsync("LastName").Result;
            var Email = SecureStorage.GetAsync("Email").Result;

            // Name and email come from SecureStorage, not the form, on every save.
            viewModel.EditCustomerAddressModel.Address.FirstName = FirstName;
            viewModel.EditCustomerAddressModel.Address.LastName = LastName;
            viewModel.EditCustomerAddressModel.Address.Email = Email;

            // A missing country is not saved. The picker is tinted light red until a country is
            // chosen, and the tint is cleared on the next valid save.
            if (countryPicker.SelectedItem == null)
            {
                countryPicker.BackgroundColor = Color.FromHex("#ffcccc");
                isValid = false;
            }
            else
            {
                countryPicker.BackgroundColor = Color.Transparent;
                // SelectListItem.Value is a string, so the country id is parsed from it.
                viewModel.EditCustomerAddressModel.Address.CountryId = Convert.ToInt32(((SelectListItem)(object)countryPicker.SelectedItem).Value);
            }

            // A count above 1 means the list holds real states besides an entry with Id 0.
            // Selecting Id 0, or none, counts as no state chosen. When the list has one item or
            // none, no state is required and StateProvinceId is left unchanged.
            if (statePicker.ItemsSource != null && statePicker.ItemsSource.Count > 1)
            { // there are states for the current country
                if ((((StateProvinceModel)statePicker.SelectedItem)?.Id ?? 0) == 0)
                {
                    countryPickerValed.IsVisible = true;
                    isValid = false;
                }
                else
                {
                    countryPickerValed.IsVisible = false;
                    statePicker.BackgroundColor = Color.Transparent;
                    viewModel.EditCustomerAddressModel.Address.StateProvinceId = ((StateProvinceModel)statePicker.SelectedItem).Id;
                }
            }

            // When a street address is required but none came from the map, the save fails. In
            // that case the city check below is skipped, so its warning label keeps its previous
            // state.
            if (viewModel.EditCustomerAddressModel.Address.StreetAddressRequired && string.IsNullOrEmpty(AddressDetails))
            {
                isValid = false;
            }
            else
            {
                // An empty street entry falls back to the address text passed into the
                // constructor.
                if (string.IsNullOrEmpty(address1Entry.Text))
                {
                    viewModel.EditCustomerAddressModel.Address.Address1 = AddressDetails;
                }
                else
                {
                    viewModel.EditCustomerAddressModel.Address.Address1 = address1Entry.Text;
                }

                // The city comes from address3Entry and must not be empty.
                if (string.IsNullOrEmpty(address3Entry.Text))
                {
                    address3EntryValed.IsVisible = true;
                    isValid = false;
                }
                else
                {
                    viewModel.EditCustomerAddressModel.Address.City = address3Entry.Text;
                    address3EntryValed.IsVisible = false;
                }
            }

            // address2Entry is required, and its text is saved into the FaxNumber field.
            if (string.IsNullOrEmpty(address2Entry.Text))
            {
                address2EntryValed.IsVisible = true;
                isValid = false;
            }
            else
            {
                viewModel.EditCustomerAddressModel.Address.FaxNumber = address2Entry.Text;
                address2EntryValed.IsVisible = false;
            }

            // Floor, apartment and landmark are saved as separate fields and are also merged into
            // Address2 below.
            viewModel.EditCustomerAddressModel.Address.Floor = floorEntry.Text;
            viewModel.EditCustomerAddressModel.Address.Appartment = appartmentEntry.Text;
            viewModel.EditCustomerAddressModel.Address.Landmark = landmarkEntry.Text;

            // Each non-empty field adds " Keyword value", so floor 2 and landmark Mall give "
            // Floor 2 Landmark Mall". This is the form the constructor splits apart again.
            string SelectedString = "";

            if (!string.IsNullOrEmpty(floorEntry.Text))
            {
                SelectedString = SelectedString + " Floor " + floorEntry.Text;
            }
            if (!string.IsNullOrEmpty(appartmentEntry.Text))
            {
                SelectedString = SelectedString + " Appartment " + appartmentEntry.Text;
            }
            if (!string.IsNullOrEmpty(landmarkEntry.Text))
            {
                SelectedString = SelectedString + " Landmark " + landmarkEntry.Text;

            }

            viewModel.EditCustomerAddressModel.Address.Address2 = SelectedString;

            // For a logged-in user, the phone number is taken from the customer's Username.
            if (WebApiServices.loggedIn)
            {
                viewModel.EditCustomerAddressModel.Address.PhoneNumber = (viewModel.CurrentCustomerInfo.Username);
            }

            // The coordinates passed to the constructor replace whatever the form model held, even
            // when they are null.
            viewModel.EditCustomerAddressModel.Address.Latitude = LatitudeString;
            viewModel.EditCustomerAddressModel.Address.Longitude = LongitudeString;

            // Nothing is sent while any check has failed. The flagged fields stay marked for the
            // user to correct.
            if (isValid)
            {
                viewModel.IsBusy = true;
                // The web API call runs on a worker thread. UI work is sent back through
                // BeginInvokeOnMainThread.
                Task.Run(() =>
                {
                    try
                    {
                        string errors = "";
                        if (edit)
                        {

                            // An edit sends the Id of the address the page was opened with, so the
                            // server updates that record.
                            viewModel.EditCustomerAddressModel.Address.Id
                                        = viewModel.CurrentAddress.Id;
                            errors = WebApiServices.editAddress(viewModel.EditCustomerAddressModel);
                        }
                        else
                        {

                            errors = WebApiServices.addAddress(viewModel.EditCustomerAddressModel);
                        }

                        // The flag is set whenever the call returns without throwing, even if it
                        // returned error text.
                        IniProperties.AddressChecd = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // An empty error string means success. Anything else is shown in a
                            // toast further down.
                            if (errors == "")
                            {
                                // These static view models exist only if those pages have been
                                // created. Each one present reloads its address list.
                                if (MyInformation.viewModel != null)
                                {
                                    MyInformation.viewModel.LoadCustomerAddressesCommand.Execute(null);
                                }
                                if (MyAddress.viewModel != null)
                                {
                                    MyAddress.viewModel.LoadCustomerAddressesCommand.Execute(null);
                                }

                                if (Device.RuntimePlatform == "iOS")
                                {
                                    // The last segment of the current Shell route is removed to
                                    // get the parent route, so "//HomePage/AddEditAddressPage"
                                    // becomes "//HomePage". When the parent is HomePage, the code
                                    // pops the navigation stack twice instead of going to the
                                    // route.
                                    string CurrentLocation = Shell.Current.CurrentState.Location.OriginalString;
                                    int Index = CurrentLocation.LastIndexOf("/");
                                    CurrentLocation = CurrentLocation.Substring(0, Index);

                                    if (Regest == 1)
                                    {
                                        if (CurrentLocation != "//HomePage" && CurrentLocation != "///HomePage")
                                        {
                                            Shell.Current.GoToAsync(CurrentLocation);
                                        }
                                        else
                                        {
                                            Shell.Current.Navigation.PopAsync();
                                            Shell.Current.Navigation.PopAsync();

                                        }
                                    }
                                    else
                                    {
                                        // In any mode other than 1, the whole Shell is replaced,
                                        // which starts navigation over from the Shell's first
                                        // page.
                                        Application.Current.MainPage = new AppShell();
                                    }
                                   
                                }
                                else
                                {
                                    if (Regest == 1)
                                    {
                                        // On other platforms, mode 1 goes to the "MyInformation"
                                        // route rather than back to the parent route.
                                        Shell.Current.GoToAsync("MyInformation");
                                    }
                                    else
                                    {
                                        Application.Current.MainPage = new AppShell();

                                    }
                                }

                            }
                            else
                            {
                                // The server's comma-separated errors are put on separate lines in
                                // the toast.
                                Toast.ShowError(strings.get("") + ":\n" + errors.Replace(", ", "\n"));
                            }
                            viewModel.IsBusy = false;
                        });
                    }
                    catch (Exception ex)
                    {
                        viewModel.IsBusy = false;
                        Toast.ShowError(ex.Message);
                    }

                });
            }
        }

        private bool IsValidEmail(string email)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'+/=?^_`{|}~-]+)@(?:[a-z0-9](?:[a-z0-9-][a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        private void CountryPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (countryPicker.SelectedItem != null)
            {
                // Changing the country updates CurrentAddress, then reloads the state list for the
                // new country. That list drives the state check in the save handler.
                viewModel.CurrentAddress.CountryId = Convert.ToInt32(((SelectListItem)(object)countryPicker.SelectedItem).Value);
                viewModel.LoadStateListCommand.Execute(null);
            }
        }

        private void Button_Clicked_DeleteAddress(object sender, EventArgs e)
        {
            // Delete works like save: the API call runs on a worker thread and navigation happens
            // on the main thread.
            viewModel.IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                // The record is removed by the Id of the address the page was opened with. Only
                // the MyInformation list is refreshed here.
                WebApiServices.deleteAddress(viewModel.CurrentAddress.Id.ToString());
                if (MyInformation.viewModel != null)
                {
                    MyInformation.viewModel.LoadCustomerAddressesCommand.Execute(null);
                }

                Device.BeginInvokeOnMainThread(() =>
                {

                    // As in save, iOS goes to the parent route, but only one page is popped when
                    // that parent is HomePage. Other platforms always pop once.
                    if (Device.RuntimePlatform == "iOS")
                    {
                        string CurrentLocation = Shell.Current.CurrentState.Location.OriginalString;
                        int Index = CurrentLocation.LastIndexOf("/");
                        CurrentLocation = CurrentLocation.Substring(0, Index);

                        if (CurrentLocation != "//HomePage" && CurrentLocation != "///HomePage")
                        {
                            Shell.Current.GoToAsync(CurrentLocation);
                        }
                        else
                        {
                            Shell.Current.Navigation.PopAsync();

                        }
                    }
                    else
                    {
                        Shell.Current.Navigation.PopAsync();
                    }

                    viewModel.IsBusy = false;
                });
                }
                catch (Exception ex)
                {
                    // The failure is sent back to the main thread, where the busy flag is cleared
                    // and the message is shown.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        viewModel.IsBusy = false;
                        Toast.ShowError(ex.Message);
                    });
                }
            });
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Replacing MainPage with a new AppShell leaves this page without saving anything.
            Application.Current.MainPage = new AppShell();
        }
    }
}
