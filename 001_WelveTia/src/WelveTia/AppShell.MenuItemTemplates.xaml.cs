using Xamarin.Forms;

namespace WelveTia
{
    public partial class AppShell
    {
        // The menu rows that InitializeComponent adds, in order; each loader builds its row with
        // the builder of that row in the other parts of this class.
        private sealed class MenuItemTemplate1
        {
            internal AppShell root;
            internal object[] parentValues;
            /// <summary>
            /// A fresh template is built and instantiated on each call, so every load gets new
            /// views and a new tap subscription.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateHomeItemTemplate().CreateContent();
        }

        private sealed class MenuItemTemplate2
        {
            internal AppShell root;
            internal object[] parentValues;
            internal object LoadDataTemplate() => root.CreateMyAccountView();
        }

        private sealed class MenuItemTemplate3
        {
            internal AppShell root;
            internal object[] parentValues;
            /// <summary>
            /// Reading the property builds a new template each time, so CreateContent always
            /// returns fresh views.
            /// </summary>
            internal object LoadDataTemplate() => root.FavoritesItemTemplate.CreateContent();
        }

        private sealed class MenuItemTemplate4
        {
            internal AppShell root;
            internal object[] parentValues;
            internal object LoadDataTemplate() => root.ProductsItemTemplate.CreateContent();
        }

        private sealed class MenuItemTemplate7
        {
            internal AppShell root;
            internal object[] parentValues;
            /// <summary>
            /// Despite its name, this returns the built row view itself, not a template.
            /// </summary>
            internal object LoadDataTemplate() => root.LoadFaqItemTemplate();
        }

        private sealed class MenuItemTemplate8
        {
            internal AppShell root;
            internal object[] parentValues;
            internal object LoadDataTemplate() => root.LoadContactItemTemplate();
        }

        private sealed class MenuItemTemplate9
        {
            internal AppShell root;
            internal object[] parentValues;
            internal object LoadDataTemplate() => root.CreateSupportItemTemplate().CreateContent();
        }

        private sealed partial class MenuItemTemplate10
        {
            // The privacy-policy row, which the flyout footer also shows.
            internal object LoadDataTemplate() => root.CreateMenuItemView("PrivacyPolicy", root.PrivacyPolicyClicked);
        }
    }
}
