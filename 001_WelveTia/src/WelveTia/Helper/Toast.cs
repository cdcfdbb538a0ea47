/*
 * Shows user messages through Acr.UserDialogs: a two-second toast, an alert for errors, a loading
 * indicator that hides after two seconds, and a two-second loading indicator followed by an alert
 * for success.
 */
using Acr.UserDialogs;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace WelveTia.Helper
{
    public static class Toast
    {
        public static void ShowInfo(string text)
        {
            ToastConfig toastconfig = new ToastConfig(text);
            toastconfig.SetDuration(2000);
            UserDialogs.Instance.Toast(toastconfig);
        }

        /// <summary>
        /// The loading indicator is shown and hidden at once, before the alert appears.
        /// </summary>
        public async static void ShowError(string text)
        {
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();

            Acr.UserDialogs.UserDialogs.Instance.HideLoading();


            Acr.UserDialogs.UserDialogs.Instance.Alert(text);
            
        }

        /// <summary>
        /// As async void, this cannot be awaited, so the caller resumes at the first await while
        /// the indicator is still on screen.
        /// </summary>
        public async static void ShowLoading(string text)
        {
            UserDialogs.Instance.ShowLoading(text);
            
            await Task.Delay(2 * 1000);
            UserDialogs.Instance.HideLoading();
        }

        public async static void ShowSuccess(string text)
        {
            UserDialogs.Instance.ShowLoading();
            await Task.Delay(2 * 1000);
            UserDialogs.Instance.HideLoading();
            UserDialogs.Instance.Alert(text);
        }
        
    }
}
