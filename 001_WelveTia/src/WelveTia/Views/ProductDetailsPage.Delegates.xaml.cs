/*
 * Declares a nested delegate type on the partial page class, taking an EventLoggClassDto item and
 * a callback that accepts a string.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Models;
using WelveTia.Services;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class ProductDetailsPage : ContentPage
    {
        public delegate void DoSomeDelegateViewProduct(EventLoggClassDto item, Action<String> callback);
    }
}
