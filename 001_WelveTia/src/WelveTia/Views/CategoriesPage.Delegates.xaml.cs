/*
 * Declares three delegate types on the categories page, each taking content text, a content id and
 * a callback that receives a string.
 */
using System;
using Xamarin.Forms;

namespace WelveTia.Views
{
    public partial class CategoriesPage : ContentPage
    {
        /// <summary>
        /// All three delegates share this signature, so one method can be bound to any of them.
        /// </summary>
        public delegate void DoSomeDelegateOnDoingAddToWish(string content, string contentId,Action<string> callback);
        public delegate void DoSomeDelegateAddToCart(string content, string contentId, Action<string> callback);
        public delegate void DoSomeDelegateViewProduct(string content, string contentId, Action<string> callback);
    }
}
