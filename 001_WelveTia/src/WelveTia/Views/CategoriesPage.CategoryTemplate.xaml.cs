/*
 * Builds in code the view for each entry of the categories list. The view is a one-row grid whose
 * tap sends the bound category item to the page view model's SelectedCategoryCommand, and it shows
 * the item's name over a thin bar coloured from the item.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.ViewModels;
using WelveTia.Helper;
using WelveTia.Models;
using WelveTia.Services;
using FFImageLoading.Forms;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace WelveTia.Views
{
    public partial class CategoriesPage : ContentPage
    {
        private static DataTemplate CreateCategoryItemTemplate()
        {
            // The method is passed as a factory, so each list cell gets its own new grid instead
            // of sharing one instance.
            return new DataTemplate(CreateCategoryItemView);
        }

        private static object CreateCategoryItemView()
        {
            var grid = new Grid();
            // One fixed row of 25 units, which is row 0, where the stack is placed.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });

            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The grid's own context is the category item, so the command is looked up on the
            // nearest ancestor context of type CategoriesViewModel.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SelectedCategoryCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CategoriesViewModel))));
            // Binding "." passes the whole category item as the command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tap);

            var idLabel = new CustomLabel { IsVisible = false };
            idLabel.SetBinding(Label.TextProperty, new Binding("Id"));
            grid.Children.Add(idLabel);

            var stack = new StackLayout
            {
                Margin = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(stack, 0);

            var nameLabel = new CustomLabelBold
            {
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            nameLabel.SetBinding(Label.TextColorProperty, new Binding("FontColor"));
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            stack.Children.Add(nameLabel);

            var underline = new BoxView { HeightRequest = 1.5 };
            // Bound to the item's BackgroundColor property, so each category draws its own colour
            // bar under its name.
            underline.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor"));
            stack.Children.Add(underline);

            grid.Children.Add(stack);
            return grid;
        }
    }
}
