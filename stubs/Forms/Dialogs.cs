// Stands in for the alert, action sheet and prompt windows of the phone (what the platform shows for
// Page.DisplayAlert, DisplayActionSheet and DisplayPromptAsync): each stays open until it is answered.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.Forms
{
    /// <summary>A window waiting for an answer: an alert, an action sheet, a prompt or a picker's list.</summary>
    public sealed class Dialog
    {
        public string Kind { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        /// <summary>The buttons, in the order the window shows them.</summary>
        public IList<string> Buttons { get; set; } = new List<string>();
        /// <summary>True when the answer may be any text (a prompt).</summary>
        public bool TakesText { get; set; }
        /// <summary>Hands the answer to whoever waits; false when it is not one of the answers.</summary>
        public Func<string, bool> Answer { get; set; }

        public override string ToString() =>
            $"{Kind}: {string.Join(" - ", new[] { Title, Message }.Where(s => !string.IsNullOrEmpty(s)))}"
            + string.Concat(Buttons.Where(b => b != null).Select(b => $" [{b}]"))
            + (TakesText ? " (answer with the text)" : "");
    }

    public static class Dialogs
    {
        static readonly List<Dialog> _open = new List<Dialog>();
        static readonly object _subscriber = new object();
        static bool _listening;

        /// <summary>The open windows, the newest last.</summary>
        public static IReadOnlyList<Dialog> Open { get { lock (_open) return _open.ToList(); } }

        public static void Show(Dialog dialog) { lock (_open) _open.Add(dialog); }

        /// <summary>Answers the newest open window; false when none takes that answer.</summary>
        public static bool Answer(string answer)
        {
            Dialog dialog;
            lock (_open) dialog = _open.LastOrDefault();
            if (dialog == null || !dialog.Answer(answer)) return false;
            lock (_open) _open.Remove(dialog);
            return true;
        }

        public static void Clear() { lock (_open) _open.Clear(); }

        internal static void Listen()
        {
            Clear();
            if (_listening) return;
            _listening = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(_subscriber, Page.AlertSignalName, (page, a) => Show(new Dialog
            {
                Kind = "alert", Title = a.Title, Message = a.Message, Buttons = new[] { a.Accept, a.Cancel },
                Answer = s =>
                {
                    if (Is(s, a.Accept)) a.SetResult(true);
                    else if (Is(s, a.Cancel)) a.SetResult(false);
                    else return false;
                    return true;
                }
            }));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(_subscriber, Page.ActionSheetSignalName, (page, a) => Show(new Dialog
            {
                Kind = "choose", Title = a.Title, Buttons = (a.Buttons ?? new string[0]).Concat(new[] { a.Destruction, a.Cancel }).ToList(),
                Answer = s =>
                {
                    var button = (a.Buttons ?? new string[0]).Concat(new[] { a.Destruction, a.Cancel }).FirstOrDefault(b => Is(s, b));
                    if (button == null) return false;
                    a.SetResult(button);
                    return true;
                }
            }));
            MessagingCenter.Subscribe<Page, PromptArguments>(_subscriber, Page.PromptSignalName, (page, a) => Show(new Dialog
            {
                Kind = "prompt", Title = a.Title, Message = a.Message, Buttons = new[] { a.Accept, a.Cancel }, TakesText = true,
                Answer = s =>
                {
                    a.SetResult(Is(s, a.Cancel) ? null : Is(s, a.Accept) ? a.InitialValue ?? "" : s);
                    return true;
                }
            }));
        }

        internal static bool Is(string typed, string button) => button != null && string.Equals(typed?.Trim(), button.Trim(), StringComparison.OrdinalIgnoreCase);
    }
}
