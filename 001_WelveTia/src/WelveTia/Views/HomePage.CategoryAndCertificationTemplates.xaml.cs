/*
 * Builds the two item templates that HomePage uses to show categories and certifications as image
 * tiles. Each template's factory lambda runs once per displayed item, creating a fresh grid with a
 * tap gesture, a hidden Id label and an image bound to the item's picture URL. A tap runs a
 * command on the enclosing HomeViewModel rather than on the item, passing the tapped item as the
 * parameter. The two templates differ in tile height, frame styling, command name and where the
 * image URL sits on the item.
 */
using System;
using System.Runtime.CompilerServices;
using WelveTia.ViewModels;
using Refit;
using WelveTia.Models;
using Acr.UserDialogs;
using WelveTia.Services;
using Xamarin.Forms;
using XE = Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using WelveTia.Helper;
using System.Runtime.CompilerServices;
using System.Net.Http;
using Newtonsoft.Json;


namespace WelveTia.Views
{
    public partial class HomePage : ContentPage
    {
        /// <summary>
        /// A method matching this signature takes an EventLoggClassDto and an Action&lt;string&gt;
        /// through which it can return a string result to the caller.
        /// </summary>
        public delegate void DoSomeDelegateViewProduct(EventLoggClassDto item, Action<string> callback);

        /// <summary>
        /// The method is static and keeps no shared state, so every item gets its own controls. The
        /// outer row is fixed at 180 units, so every category tile has that height whatever the
        /// image's size.
        /// </summary>
        private static DataTemplate CreateCategoryItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(180) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // The item's BindingContext is the category itself, so a plain binding would look
                // for SelectedCategoryCommand on the item. FindAncestorBindingContext instead
                // walks up the visual tree to the first ancestor whose BindingContext is a
                // HomeViewModel.
                tap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("SelectedCategoryCommand",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
                // The "." path binds to the whole current item, so the command receives the tapped
                // category object.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);

                // The label is never shown; it only keeps the item's Id bound inside the tile.
                var idLabel = new CustomLabel { IsVisible = false };
                idLabel.SetBinding(Label.TextProperty, "Id");
                grid.Children.Add(idLabel);

                var stack = new StackLayout
                {
                    Padding = new Thickness(2),
                    Spacing = 0
                };
                Grid.SetRow(stack, 0);

                var frame = new Frame
                {
                    BorderColor = Color.Transparent,
                    CornerRadius = 10f,
                    HasShadow = true,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(2),
                    Margin = new Thickness(0),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var innerGrid = new Grid
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(0)
                };
                innerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                // Aspect.Fill stretches the picture to the frame's exact bounds, ignoring its
                // aspect ratio.
                var image = new Image
                {
                    Aspect = Aspect.Fill,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                image.SetBinding(Image.SourceProperty, "FullSizeImageUrl");
                Grid.SetRow(image, 0);
                innerGrid.Children.Add(image);

                frame.Content = innerGrid;
                stack.Children.Add(frame);
                grid.Children.Add(stack);

                return grid;
            });
        }

        /// <summary>
        /// Same structure as the category template, but the tile is 120 units tall, the frame has a
        /// white background and no shadow, and it holds the image directly with no inner grid.
        /// </summary>
        private static DataTemplate CreateCertificationItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(120) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("SelectCertificationCommand",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(HomeViewModel))));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);

                var idLabel = new CustomLabel { IsVisible = false };
                idLabel.SetBinding(Label.TextProperty, "Id");
                grid.Children.Add(idLabel);

                var frame = new Frame
                {
                    CornerRadius = 5f,
                    HeightRequest = 120,
                    HasShadow = false,
                    BorderColor = Color.Transparent,
                    BackgroundColor = Color.White,
                    Padding = new Thickness(0)
                };
                Grid.SetColumn(frame, 0);
                Grid.SetRow(frame, 0);

                var image = new Image
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The dotted path reads FullSizeImageUrl from the item's PictureModel property,
                // not from the item itself.
                image.SetBinding(Image.SourceProperty, "PictureModel.FullSizeImageUrl");

                frame.Content = image;
                grid.Children.Add(frame);

                return grid;
            });
        }
    }
}
