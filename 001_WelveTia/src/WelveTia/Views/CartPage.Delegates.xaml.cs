using System;
using System.Net.Http;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WelveTia.Models;
using WelveTia.Services;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    public partial class CartPage : ContentPage
    {
        /// <summary>
        /// These delegates share the shape of DoSomeDelegateViewProduct: content, its identifier,
        /// and a callback taking a string, so one handler method can match any of them.
        /// </summary>
        public delegate void DoSomeDelegateOnDoingAddToWish(string content, string contentId, Action<string> callback);
        public delegate void DoSomeDelegateAddToCart(string content, string contentId, Action<string> callback);

    }
}
