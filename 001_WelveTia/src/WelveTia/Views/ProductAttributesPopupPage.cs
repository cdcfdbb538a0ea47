using Albelio.Core.Domain.Catalog;
using Grand.Plugin.Misc.Mobile.Models;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using WelveTia.Helper;

namespace WelveTia.Views {
    /// <summary>
    /// Popup for a product that needs choices before it can be added: its attributes, gift card
    /// fields or rental dates. cartType 1 adds to the cart, 2 to the wishlist.
    /// </summary>
    class ProductAttributesPopupPage : PopupPage {
        int cartType;
        ProductDetailsMobileModel product;
        /// <summary>
        /// Each entry holds one attribute's controls, its control type and its attribute id. Each
        /// control is paired with a value id for checkboxes and radio lists, or with an empty
        /// string otherwise. addToCart reads the choices back from this list.
        /// </summary>
        List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>> myProductAttributes = new List<Tuple<List<Tuple<View, string>>, AttributeControlType, string>>();
        Entry quantityEntry, recipientsNameEntry, recipientsEmailEntry, sendersNameEntry, sendersEmailEntry;
        Editor messageEditor;
        DatePicker startDatePicker, endDatePicker;

        public ProductAttributesPopupPage(int cartType, ProductDetailsMobileModel product) {
            this.cartType = cartType;
            this.product = product;
            Padding = 30;
            StackLayout stackLayout = new StackLayout() {
                Padding = 15,
                BackgroundColor = Color.White
            };
            stackLayout.Children.Add(new CustomLabelBold() { Text = product.Name, TextColor = Color.Black, FontSize = 16 });

            foreach (var attribute in product.ProductAttributes) {
                stackLayout.Children.Add(new CustomLabel() { Text = attribute.Name + ": ", TextColor = Color.Black });
                // The values are copied into wrappers, which is what addToCart reads back from a
                // picker or a colour list.
                var values = JsonConvert.DeserializeObject<List<ProductAttributeValueModelWrapper>>(JsonConvert.SerializeObject(attribute.Values));
                var controls = new List<Tuple<View, string>>();
                switch (attribute.AttributeControlType) {
                    case AttributeControlType.DropdownList:
                        // The picker starts on the pre-selected value. Find returns null when no
                        // value is pre-selected, which leaves the picker empty.
                        controls.Add(new Tuple<View, string>(new Picker() { ItemsSource = values, SelectedItem = values.Find(v => v.IsPreSelected) }, ""));
                        break;
                    case AttributeControlType.ColorSquares:
                        // Each value gets 60 units of height so the list shows every colour at
                        // once. For example, 3 values give a height of 180.
                        controls.Add(new Tuple<View, string>(new ListView() { ItemsSource = values, ItemTemplate = new DataTemplate(typeof(ColorListCell)), HeightRequest = 60 * values.Count }, ""));
                        break;
                    case AttributeControlType.Checkboxes:
                    case AttributeControlType.RadioList:
                        foreach (var value in values) {
                            var checkbox = new CheckboxWrapper() { Checked = value.IsPreSelected };
                            // The value id travels with its checkbox so the checked values can be
                            // sent by id.
                            controls.Add(new Tuple<View, string>(checkbox, value.Id));
                        }
                        if (attribute.AttributeControlType == AttributeControlType.RadioList) {
                            // A radio list keeps one value checked: checking one unchecks the others.
                            foreach (var control in controls) {
                                ((CheckboxWrapper)control.Item1).PropertyChanged += (s, e) => {
                                    // Only a change to checked reacts. Unchecking the others
                                    // raises the event again with Checked false, which is ignored,
                                    // so the handlers stop there.
                                    if (e.PropertyName == nameof(CheckboxWrapper.Checked) && ((CheckboxWrapper)s).Checked)
                                        foreach (var other in controls)
                                            if (other.Item1 != s) ((CheckboxWrapper)other.Item1).Checked = false;
                                };
                            }
                        }
                        // controls[i] matches values[i] because this case added exactly one
                        // control per value, in the same order.
                        for (int i = 0; i < values.Count; i++) {
                            var row = new StackLayout() { Orientation = StackOrientation.Horizontal };
                            row.Children.Add(controls[i].Item1);
                            row.Children.Add(new CustomLabel() { Text = values[i].ToString(), TextColor = Color.Black, VerticalOptions = LayoutOptions.Center });
                            stackLayout.Children.Add(row);
                        }
                        break;
                    case AttributeControlType.MultilineTextbox:
                        controls.Add(new Tuple<View, string>(new Editor() { HeightRequest = 100 }, ""));
                        break;
                    case AttributeControlType.TextBox:
                        controls.Add(new Tuple<View, string>(new Entry(), ""));
                        break;
                }
                // Checkbox and radio controls are already placed in rows beside their labels.
                // Adding them here as well would give each view a second parent.
                if (attribute.AttributeControlType != AttributeControlType.Checkboxes && attribute.AttributeControlType != AttributeControlType.RadioList) {
                    foreach (var control in controls) stackLayout.Children.Add(control.Item1);
                }
                // An unhandled control type still adds an entry, with an empty control list.
                myProductAttributes.Add(new Tuple<List<Tuple<View, string>>, AttributeControlType, string>(controls, attribute.AttributeControlType, attribute.Id));
            }

            if (product.GiftCard.IsGiftCard) {
                recipientsNameEntry = new Entry() { Placeholder = strings.get("RecipientName") };
                recipientsEmailEntry = new Entry() { Placeholder = strings.get("RecipientEmail"), Keyboard = Keyboard.Email };
                sendersNameEntry = new Entry() { Placeholder = strings.get("SenderName") };
                sendersEmailEntry = new Entry() { Placeholder = strings.get("SenderEmail"), Keyboard = Keyboard.Email };
                messageEditor = new Editor() { HeightRequest = 100 };
                stackLayout.Children.Add(recipientsNameEntry);
                stackLayout.Children.Add(recipientsEmailEntry);
                stackLayout.Children.Add(sendersNameEntry);
                stackLayout.Children.Add(sendersEmailEntry);
                stackLayout.Children.Add(new CustomLabel() { Text = strings.get("Message") + ": ", TextColor = Color.Black });
                stackLayout.Children.Add(messageEditor);
            }

            if (product.IsRental) {
                // Both pickers start at today, so no past date can be chosen.
                startDatePicker = new DatePicker() { MinimumDate = DateTime.Today };
                endDatePicker = new DatePicker() { MinimumDate = DateTime.Today };
                stackLayout.Children.Add(new CustomLabel() { Text = strings.get("RentalStartDate") + ": ", TextColor = Color.Black });
                stackLayout.Children.Add(startDatePicker);
                stackLayout.Children.Add(new CustomLabel() { Text = strings.get("RentalEndDate") + ": ", TextColor = Color.Black });
                stackLayout.Children.Add(endDatePicker);
            }

            stackLayout.Children.Add(new CustomLabel() { Text = strings.get("Quantity") + ": ", TextColor = Color.Black });
            // Quantity starts at 1, and its text is passed on as typed.
            quantityEntry = new Entry() { Text = "1", Keyboard = Keyboard.Numeric };
            stackLayout.Children.Add(quantityEntry);

            Button cancelButton = new BorderButton() { Text = strings.get("cancell"), CornerRadius = 5, WidthRequest = 90 };
            cancelButton.Clicked += (s, e) => Navigation.PopPopupAsync();
            // Only cartType 2 shows the wishlist text; every other value shows the add-to-cart
            // text.
            Button addButton = new BorderButton() { Text = strings.get(cartType == 2 ? "AddToWishlist" : "AddToCart"), CornerRadius = 5 };
            addButton.Clicked += AddButton_Clicked;
            StackLayout stackLayoutButton = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, Margin = 10 };
            stackLayoutButton.Children.Add(cancelButton);
            stackLayoutButton.Children.Add(addButton);
            stackLayout.Children.Add(stackLayoutButton);

            Content = new ScrollView() { Content = stackLayout };
        }

        /// <summary>
        /// Sends the product with the chosen values; on failure the popup stays open with the
        /// server's message, so the user can correct the choices.
        /// </summary>
        async void AddButton_Clicked(object sender, EventArgs e) {
            // Gift card and rental controls exist only for those products. Otherwise ?. passes
            // null for their text and dates.
            var response = WebApiServices.addToCart(cartType, product, quantityEntry.Text, myProductAttributes,
                recipientsNameEntry?.Text, recipientsEmailEntry?.Text, sendersNameEntry?.Text, sendersEmailEntry?.Text, messageEditor?.Text,
                startDatePicker?.Date, endDatePicker?.Date);
            // An Item2 of -1 marks failure, and Item1 holds the error text. Returning here keeps
            // the popup open.
            if (response.Item2 == -1) {
                Toast.ShowError(strings.get("") + ":\n" + response.Item1.Replace(',', '\n'));
                return;
            }
            Toast.ShowInfo(product.Name + " " + strings.get(cartType == 2 ? "producthasbeenaddedtowishlist" : "producthasbeenaddedtocart"));
            await Navigation.PopPopupAsync();
        }
    }
}
