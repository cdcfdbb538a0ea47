using System;
using Xamarin.Forms;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// View model of AboutPage: its title and the command of its "Learn more" button, which opens
    /// the page's link.
    /// </summary>
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel()
        {
            Title = "About";
            OpenWebCommand = new Command(() => Device.OpenUri(new Uri("https://aka.ms/xamarin-quickstart")));
        }

        public string Title { get; }
        public Command OpenWebCommand { get; }
    }
}
