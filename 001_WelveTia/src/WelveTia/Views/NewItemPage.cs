using System;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.Services;

namespace WelveTia.Views
{
    /// <summary>
    /// Adds an item, with its text and description, to the registered item store.
    /// </summary>
    class NewItemPage : ContentPage
    {
        public Item Item { get; set; }

        public NewItemPage()
        {
            Title = strings.get("NewItem");
            // Item is also the binding context, so the Text and Description bindings write
            // straight into it. Each page starts with a new Guid id.
            BindingContext = Item = new Item { Id = Guid.NewGuid().ToString() };

            var textEntry = new Entry { Placeholder = strings.get("Text") };
            textEntry.SetBinding(Entry.TextProperty, "Text");
            var descriptionEditor = new Editor { HeightRequest = 100 };
            descriptionEditor.SetBinding(Editor.TextProperty, "Description");
            var saveButton = new Button { Text = strings.get("Save") };
            saveButton.Clicked += async (s, e) =>
            {
                // Save stores the item as typed, even with empty fields, and then ".." navigates
                // back one level.
                await DependencyService.Get<IDataStore<Item>>().AddItemAsync(Item);
                await Shell.Current.GoToAsync("..");
            };
            var cancelButton = new Button { Text = strings.get("cancell") };
            // Cancel navigates back without storing, so this Item is dropped.
            cancelButton.Clicked += async (s, e) => await Shell.Current.GoToAsync("..");

            var content = new StackLayout { Spacing = 3, Padding = 15 };
            content.Children.Add(new CustomLabel { Text = strings.get("Text"), FontSize = 16 });
            content.Children.Add(textEntry);
            content.Children.Add(new CustomLabel { Text = strings.get("Description"), FontSize = 16 });
            content.Children.Add(descriptionEditor);
            var buttons = new StackLayout { Orientation = StackOrientation.Horizontal };
            buttons.Children.Add(cancelButton);
            buttons.Children.Add(saveButton);
            content.Children.Add(buttons);
            Content = content;
        }
    }
}
