// Stands in for Acr.UserDialogs (UserDialogs.Instance, IUserDialogs, ToastConfig): the loading indicator,
// alerts and toasts the app calls.
//
// Hook for the screen stand-in (stubs/Forms) and for tests:
//   UserDialogs.Shown          every dialog shown so far, in order (a UserDialog: Kind, Title, Message, OkText, IsOpen)
//   UserDialogs.DialogShown    raised once for each dialog as it is shown
//   UserDialogs.DialogClosed   raised when a dialog closes (loading hidden, alert answered, toast timed out)
//   UserDialogs.Open           the dialogs still open; the screen shows them and closes an alert with
//                              dialog.Close() when the person presses its OK button.
// The app calls no confirm, prompt or action sheet, so none is stood in for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        IDisposable Alert(string message, string title = null, string okText = null);
        IDisposable Toast(ToastConfig cfg);
    }

    public enum UserDialogKind
    {
        Loading,
        Alert,
        Toast
    }

    /// <summary>One dialog as shown on the screen.</summary>
    public sealed class UserDialog : IDisposable
    {
        internal UserDialog(UserDialogKind kind, string title, string message, string okText)
        {
            Kind = kind;
            Title = title;
            Message = message;
            OkText = okText;
        }

        public UserDialogKind Kind { get; }
        public string Title { get; }
        public string Message { get; }
        public string OkText { get; }
        public bool IsOpen { get; private set; } = true;

        /// <summary>Closes the dialog (for an alert: the person pressed its button).</summary>
        public void Close()
        {
            lock (UserDialogs.Gate)
            {
                if (!IsOpen)
                    return;
                IsOpen = false;
            }
            UserDialogs.RaiseClosed(this);
        }

        public void Dispose() => Close();

        public override string ToString() =>
            Kind + ": " + string.Join(" - ", new[] { Title, Message }.Where(s => !string.IsNullOrEmpty(s)));
    }

    public class ToastConfig
    {
        public static TimeSpan DefaultDuration { get; set; } = TimeSpan.FromSeconds(2.5);

        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
        public TimeSpan Duration { get; set; } = DefaultDuration;

        public ToastConfig SetDuration(int millis)
        {
            Duration = TimeSpan.FromMilliseconds(millis);
            return this;
        }
    }

    public static class UserDialogs
    {
        internal static readonly object Gate = new object();
        static readonly List<UserDialog> shown = new List<UserDialog>();

        public static IUserDialogs Instance { get; set; } = new ScreenUserDialogs();

        public static event Action<UserDialog> DialogShown;
        public static event Action<UserDialog> DialogClosed;

        /// <summary>Every dialog shown so far, oldest first.</summary>
        public static IReadOnlyList<UserDialog> Shown
        {
            get { lock (Gate) return shown.ToList(); }
        }

        /// <summary>The dialogs still open, oldest first.</summary>
        public static IReadOnlyList<UserDialog> Open
        {
            get { lock (Gate) return shown.Where(d => d.IsOpen).ToList(); }
        }

        internal static void RaiseClosed(UserDialog dialog) => DialogClosed?.Invoke(dialog);

        internal static UserDialog Show(UserDialogKind kind, string title, string message, string okText)
        {
            var dialog = new UserDialog(kind, title, message, okText);
            lock (Gate)
                shown.Add(dialog);
            DialogShown?.Invoke(dialog);
            return dialog;
        }

        sealed class ScreenUserDialogs : IUserDialogs
        {
            UserDialog loading;

            public void ShowLoading(string title = null)
            {
                // As on the phone, one loading indicator at a time: a second call replaces the first.
                loading?.Close();
                loading = Show(UserDialogKind.Loading, title, null, null);
            }

            public void HideLoading()
            {
                loading?.Close();
                loading = null;
            }

            public IDisposable Alert(string message, string title = null, string okText = null) =>
                Show(UserDialogKind.Alert, title, message, okText ?? "Ok");

            public IDisposable Toast(ToastConfig cfg)
            {
                var toast = Show(UserDialogKind.Toast, null, cfg.Message, null);
                Task.Delay(cfg.Duration).ContinueWith(_ => toast.Close());
                return toast;
            }
        }
    }
}
