using System.ComponentModel.DataAnnotations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Model;
using WelveTia.Utils;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CartPage : ContentPage
	{
	}
}
