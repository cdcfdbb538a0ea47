/*
 * Builds the My Account shell item in code: a tappable row with a translated label and an arrow
 * image above a thin gray separator, inside a white container. The template property hands this
 * builder to the shell.
 */
namespace WelveTia;
using System;
using Xamarin.Forms;
using WelveTia.Helper;
using WelveTia.Views;
using WelveTia.Models;

public partial class AppShell : Shell
{
	# region myAccountMethods
	/// <summary>
	/// A new template is created on each read, and every instantiation builds fresh controls.
	/// </summary>
	private DataTemplate MyAccountTemplate => new DataTemplate(CreateMyAccountView);

	private object CreateMyAccountView()
	{
		var myAccountTap = new TapGestureRecognizer();
		myAccountTap.Tapped += MyAccountClicked;
		myAccountTap.NumberOfTapsRequired = 1;

		// The label gets a fixed translated string, not a binding.
		var myAccountLabel = new Label
		{
			Text = (string)new TranslateExtension { Text = "MyAccount" }.ProvideValue(null),
			TextColor = Color.Black,
			FontSize = 18d,
			VerticalTextAlignment = TextAlignment.End,
			VerticalOptions = LayoutOptions.EndAndExpand,
			HorizontalOptions = LayoutOptions.StartAndExpand
		};

		// The image name is translated too, then converted from string to ImageSource.
		var arrowImage = new Image
		{
			HeightRequest = 15d,
			WidthRequest = 15d,
			Source = (ImageSource)(string)new TranslateExtension { Text = "arrowrightblack" }.ProvideValue(null),
			VerticalOptions = LayoutOptions.CenterAndExpand,
			HorizontalOptions = LayoutOptions.EndAndExpand
		};

		var myAccountRow = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Spacing = 35d,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.EndAndExpand,
			Margin = new Thickness(15d, 0d, 10d, 0d)
		};
		// The recognizer sits on the row, so tapping the label or the arrow raises
		// MyAccountClicked, while tapping the separator does not.
		myAccountRow.GestureRecognizers.Add(myAccountTap);
		myAccountRow.Children.Add(myAccountLabel);
		myAccountRow.Children.Add(arrowImage);

		var separator = new BoxView
		{
			Color = Color.Gray,
			HeightRequest = 0.5,
			Opacity = 0.5,
			Margin = new Thickness(0d, 5d, 0d, 0d)
		};

		var container = new StackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			HeightRequest = 50d,
			BackgroundColor = Color.White,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		container.Children.Add(myAccountRow);
		container.Children.Add(separator);

		return container;
	}

	# endregion

	
}
