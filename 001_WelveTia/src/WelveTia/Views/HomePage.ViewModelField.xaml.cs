/*
 * Holds the HomeViewModel field for the partial HomePage content page, whose XAML is compiled at
 * build time.
 */
using FFImageLoading;
using FFImageLoading.Forms;
using Refit;
using Rg.Plugins.Popup.Services;
using System.Net.Mail;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using WelveTia.CustomControls;
using WelveTia.DTO;
using WelveTia.Logging;
using WelveTia.Models;
using WelveTia.Services;
using WelveTia.ViewModels;


namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        /// <summary>
        /// Defaults to null until assigned; every part of the partial class shares this one field.
        /// </summary>
        HomeViewModel viewModel;
    }
}
