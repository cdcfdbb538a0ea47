using Xamarin.Forms;
using WelveTia.Views;

namespace WelveTia
{
    /// <summary>
    /// The app's main page opens pages for the home page's category slides.
    /// </summary>
    public partial class AppShell : Xamarin.Forms.Shell
    {
        public async void HomeCategoryNavigation(int categoryId, string page)
        {
            if (page == "Category")
                await GoToAsync($"{nameof(CategoriesPage)}?selectCategoryId={categoryId}");
        }

        public async void NavigateToOpenPage(string page)
        {
            if (page == "Category")
                await GoToAsync(nameof(CategoriesPage));
        }
    }
}
