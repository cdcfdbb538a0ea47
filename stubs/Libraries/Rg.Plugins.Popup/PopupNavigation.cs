// Stands in for Rg.Plugins.Popup.Services.PopupNavigation (Instance.PushAsync/PopAsync) and
// Rg.Plugins.Popup.Contracts.IPopupNavigation. A popup is pushed and popped as a modal page of
// Application.Current.MainPage, so the platform shows it and its own handlers (OnAppearing, ...) run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new ModalPopupNavigation();

        sealed class ModalPopupNavigation : IPopupNavigation
        {
            readonly List<PopupPage> stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack
            {
                get { lock (stack) return stack.ToList(); }
            }

            static INavigation Navigation => Application.Current.MainPage.Navigation;

            // A popup closed by the platform (the back key) leaves the modal stack; it leaves this stack too.
            void Prune()
            {
                var modals = Navigation.ModalStack;
                stack.RemoveAll(p => !modals.Contains(p));
            }

            public async Task PushAsync(PopupPage page, bool animate = true)
            {
                lock (stack)
                {
                    Prune();
                    if (stack.Contains(page))
                        throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
                    stack.Add(page);
                }
                await Navigation.PushModalAsync(page, animate);
            }

            public async Task PopAsync(bool animate = true)
            {
                PopupPage page;
                lock (stack)
                {
                    Prune();
                    if (stack.Count == 0)
                        throw new IndexOutOfRangeException("No Page in PopupStack");
                    page = stack[stack.Count - 1];
                    stack.RemoveAt(stack.Count - 1);
                }
                await Navigation.PopModalAsync(animate);
            }
        }
    }
}
