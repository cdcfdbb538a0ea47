/*
 * Shows a wallet balance and its history. The constructor first shows an ActivityIndicator as the
 * page content. It then fetches the wallet and builds the whole layout on a background task. Each
 * history entry becomes a card from createStackLayout, and the cards are stacked under a balance
 * row inside a ScrollView. Only the final swap of Content runs on the main thread, so the spinner
 * stays until the fetch and the build both finish.
 */
namespace WelveTia.Views {
	using global::WelveTia.Helper;
	using System;
	using System.Threading.Tasks;
	using Xamarin.Forms;

	internal class WalletPage : ContentPage {
		public WalletPage() {
			this.BackgroundColor = Xamarin.Forms.Color.White;
			this.Title = strings.get("Wallet");
			// Placeholder content until the background task replaces it with the scroll view.
			this.Content = new ActivityIndicator();
			System.Threading.Tasks.Task.Run(delegate {
				StackLayout mainLayout = new StackLayout();
				StackLayout t = new StackLayout {
					Spacing = 1,
					Orientation = StackOrientation.Horizontal
				};
				ScrollView scroll = new ScrollView();
				scroll.Content = mainLayout;
				// Waiting on Result here holds the Task.Run thread-pool thread, not the UI thread,
				// while the request runs.
				Albelio.Web.Models.Order.CustomerWalletModel walletModel = global::WelveTia.Helper.WebApiServices.getWallet().Result;
				CustomLabel value = new CustomLabel {
					Text = walletModel.WalletBalance,
					Margin = 10,
					TextColor = Xamarin.Forms.Color.Black,
					FlowDirection = FlowDirection.LeftToRight,
					FontSize = 16.0
				};
				CustomLabel label24 = new CustomLabel {
					Margin = 10,
					Text = strings.get("yourcurrentbalanceis"),
					TextColor = Xamarin.Forms.Color.Black,
					FontSize = 16.0
				};
				// The caption is added before the value so it comes first in the horizontal row,
				// and the value keeps LeftToRight flow.
				t.Children.Add(label24);
				t.Children.Add(value);
				mainLayout.Children.Add(t);
				StackLayout content = new StackLayout {
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = 10
				};
				mainLayout.Children.Add(content);
				// An empty history leaves this layout empty, so only the balance row shows.
				foreach (var history in walletModel.WalletHistory)
					content.Children.Add(createStackLayout(history));
				// Page content must be set on the main thread, and the fully built tree is
				// assigned in one step.
				Device.BeginInvokeOnMainThread(delegate {
					this.Content = scroll;
				});
			});
		}

		/// <summary>
		/// Builds a card for one history entry. It does not add the card to the page; the
		/// constructor adds one card per entry.
		/// </summary>
		public Frame createStackLayout(Albelio.Web.Models.Order.WalletHistoryModel model) {
			StackLayout layout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = 5
			};
			Frame frame = new Frame {
				CornerRadius = 5f,
				BackgroundColor = Xamarin.Forms.Color.White,
				Padding = 5,
				BorderColor = Xamarin.Forms.Color.WhiteSmoke,
				HasShadow = false,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Content = layout
			};
			// The date uses the default ToString, so its format follows the current culture.
			layout.Children.Add(new CustomLabel {
				Text = strings.get("date") + " : " + model.CreatedOn.DateTime.ToString(),
				VerticalOptions = LayoutOptions.Center,
				TextColor = Xamarin.Forms.Color.Black,
				FontSize = 12.0,
				HorizontalTextAlignment = TextAlignment.Start
			});
			layout.Children.Add(new CustomLabel {
				Text = strings.get("AountCharge") + " : " + model.Amount,
				VerticalOptions = LayoutOptions.Center,
				TextColor = Xamarin.Forms.Color.Black,
				FontSize = 12.0,
				HorizontalTextAlignment = TextAlignment.Start
			});
			layout.Children.Add(new CustomLabel {
				Text = strings.get("WalletBalance") + " : " + model.WalletBalance,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				TextColor = Xamarin.Forms.Color.Black,
				FontSize = 12.0,
				HorizontalTextAlignment = TextAlignment.Start
			});
			layout.Children.Add(new CustomLabel {
				Text = strings.get("message") + " : " + model.Message,
				VerticalOptions = LayoutOptions.Center,
				TextColor = Xamarin.Forms.Color.Black,
				FontSize = 12.0,
				HorizontalTextAlignment = TextAlignment.Start
			});
			// A 0.5-high WhiteSmoke bar serves as a divider at the bottom of the card.
			layout.Children.Add(new BoxView {
				Color = Xamarin.Forms.Color.WhiteSmoke,
				HeightRequest = 0.5,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			});
			return frame;
		}
	}
}
