/*
 * Builds the shell in code: styles, one home page and eleven menu items, starting hidden with the
 * flyout disabled.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using WelveTia.Views;

namespace WelveTia
{
    public partial class AppShell : Shell
    {
        private MenuItem btnLogin;

        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();

            var baseStyle = new Style(typeof(Element));
            baseStyle.Setters.Add(new Setter { Property = Shell.BackgroundColorProperty, Value = GetAppResource("Primary") });
            baseStyle.Setters.Add(new Setter { Property = Shell.ForegroundColorProperty, Value = Color.White });
            baseStyle.Setters.Add(new Setter { Property = Shell.TitleColorProperty, Value = Color.White });
            baseStyle.Setters.Add(new Setter { Property = Shell.DisabledColorProperty, Value = Color.FromHex("#B4FFFFFF") });
            baseStyle.Setters.Add(new Setter { Property = Shell.UnselectedColorProperty, Value = Color.FromHex("#95FFFFFF") });
            baseStyle.Setters.Add(new Setter { Property = Shell.TabBarBackgroundColorProperty, Value = GetAppResource("Primary") });
            baseStyle.Setters.Add(new Setter { Property = Shell.TabBarForegroundColorProperty, Value = Color.White });
            baseStyle.Setters.Add(new Setter { Property = Shell.TabBarUnselectedColorProperty, Value = Color.FromHex("#95FFFFFF") });
            baseStyle.Setters.Add(new Setter { Property = Shell.TabBarTitleColorProperty, Value = Color.White });
            resources.Add("BaseStyle", baseStyle);

            resources.Add(new Style(typeof(TabBar)) { BasedOn = baseStyle });
            resources.Add(new Style(typeof(FlyoutItem)) { BasedOn = baseStyle });

            var flyoutItemLabelStyle = new Style(typeof(Label)) { Class = "FlyoutItemLabelStyle" };
            flyoutItemLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetAppResource("MenuColor") });
            flyoutItemLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 18d });
            resources.Add(flyoutItemLabelStyle);

            var flyoutItemLayoutStyle = new Style(typeof(Layout)) { Class = "FlyoutItemLayoutStyle", ApplyToDerivedTypes = true };
            flyoutItemLayoutStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.LightBlue });
            var flyoutItemStates = new VisualStateGroup { Name = "CommonStates" };
            var flyoutItemNormal = new VisualState { Name = "Normal" };
            flyoutItemNormal.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });
            flyoutItemNormal.Setters.Add(new Setter { TargetName = "FlyoutItemLabel", Property = Label.TextColorProperty, Value = GetAppResource("Primary") });
            flyoutItemStates.States.Add(flyoutItemNormal);
            var flyoutItemSelected = new VisualState { Name = "Selected" };
            flyoutItemSelected.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            flyoutItemStates.States.Add(flyoutItemSelected);
            var flyoutItemGroups = new VisualStateGroupList();
            flyoutItemGroups.Add(flyoutItemStates);
            flyoutItemLayoutStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = flyoutItemGroups });
            resources.Add(flyoutItemLayoutStyle);

            var menuItemLayoutStyle = new Style(typeof(Layout)) { Class = "MenuItemLayoutStyle", ApplyToDerivedTypes = true };
            var menuItemStates = new VisualStateGroup { Name = "CommonStates" };
            var menuItemNormal = new VisualState { Name = "Normal" };
            menuItemNormal.Setters.Add(new Setter { TargetName = "FlyoutItemLabel", Property = Label.FontSizeProperty, Value = 18d });
            menuItemNormal.Setters.Add(new Setter { TargetName = "FlyoutItemLabel", Property = Label.TextColorProperty, Value = GetAppResource("MenuColor") });
            menuItemStates.States.Add(menuItemNormal);
            var menuItemGroups = new VisualStateGroupList();
            menuItemGroups.Add(menuItemStates);
            menuItemLayoutStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = menuItemGroups });
            resources.Add(menuItemLayoutStyle);

            var menuItemLoginStyle = new Style(typeof(Layout)) { Class = "MenuItemLoginStyle", ApplyToDerivedTypes = true };
            var loginStates = new VisualStateGroup { Name = "CommonStates" };
            var loginNormal = new VisualState { Name = "Normal" };
            loginNormal.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#805c9b") });
            loginNormal.Setters.Add(new Setter { TargetName = "FlyoutItemLabel", Property = Label.FontSizeProperty, Value = 18d });
            loginNormal.Setters.Add(new Setter { TargetName = "FlyoutItemLabel", Property = Label.TextColorProperty, Value = Color.White });
            loginStates.States.Add(loginNormal);
            var loginGroups = new VisualStateGroupList();
            loginGroups.Add(loginStates);
            menuItemLoginStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = loginGroups });
            resources.Add(menuItemLoginStyle);

            Title = "WelveTia";
            SetValue(Shell.BackgroundColorProperty, Color.FromHex("#EEEEEE"));
            IsVisible = false;
            Shell.SetFlyoutBehavior(this, FlyoutBehavior.Disabled);
            Resources = resources;

            var homeItem = new FlyoutItem { FlyoutDisplayOptions = FlyoutDisplayOptions.AsMultipleItems };
            var homeContent = new ShellContent
            {
                Route = "HomePage",
                ContentTemplate = new DataTemplate(typeof(HomePage))
            };
            homeItem.Items.Add(homeContent);
            Items.Add(homeItem);

            var menuItem1 = new MenuItem();
            var template1Loader = new MenuItemTemplate1 { root = this };
            var template1 = new DataTemplate(template1Loader.LoadDataTemplate);
            template1Loader.parentValues = new object[] { template1, menuItem1, this };
            Shell.SetMenuItemTemplate(menuItem1, template1);
            Items.Add(menuItem1);

            var menuItem2 = new MenuItem();
            var template2Loader = new MenuItemTemplate2 { root = this };
            var template2 = new DataTemplate(template2Loader.LoadDataTemplate);
            template2Loader.parentValues = new object[] { template2, menuItem2, this };
            Shell.SetMenuItemTemplate(menuItem2, template2);
            Items.Add(menuItem2);

            var menuItem3 = new MenuItem();
            var template3Loader = new MenuItemTemplate3 { root = this };
            var template3 = new DataTemplate(template3Loader.LoadDataTemplate);
            template3Loader.parentValues = new object[] { template3, menuItem3, this };
            Shell.SetMenuItemTemplate(menuItem3, template3);
            Items.Add(menuItem3);

            var menuItem4 = new MenuItem();
            var template4Loader = new MenuItemTemplate4 { root = this };
            var template4 = new DataTemplate(template4Loader.LoadDataTemplate);
            template4Loader.parentValues = new object[] { template4, menuItem4, this };
            Shell.SetMenuItemTemplate(menuItem4, template4);
            Items.Add(menuItem4);

            var menuItem5 = new MenuItem();
            var template5Loader = new MenuItemTemplate5 { root = this };
            var template5 = new DataTemplate(template5Loader.LoadDataTemplate);
            template5Loader.parentValues = new object[] { template5, menuItem5, this };
            Shell.SetMenuItemTemplate(menuItem5, template5);
            Items.Add(menuItem5);

            var menuItem6 = new MenuItem();
            var template6Loader = new MenuItemTemplate6 { root = this };
            var template6 = new DataTemplate(template6Loader.LoadDataTemplate);
            template6Loader.parentValues = new object[] { template6, menuItem6, this };
            Shell.SetMenuItemTemplate(menuItem6, template6);
            Items.Add(menuItem6);

            var menuItem7 = new MenuItem();
            var template7Loader = new MenuItemTemplate7 { root = this };
            var template7 = new DataTemplate(template7Loader.LoadDataTemplate);
            template7Loader.parentValues = new object[] { template7, menuItem7, this };
            Shell.SetMenuItemTemplate(menuItem7, template7);
            Items.Add(menuItem7);

            var menuItem8 = new MenuItem();
            var template8Loader = new MenuItemTemplate8 { root = this };
            var template8 = new DataTemplate(template8Loader.LoadDataTemplate);
            template8Loader.parentValues = new object[] { template8, menuItem8, this };
            Shell.SetMenuItemTemplate(menuItem8, template8);
            Items.Add(menuItem8);

            var menuItem9 = new MenuItem();
            var template9Loader = new MenuItemTemplate9 { root = this };
            var template9 = new DataTemplate(template9Loader.LoadDataTemplate);
            template9Loader.parentValues = new object[] { template9, menuItem9, this };
            Shell.SetMenuItemTemplate(menuItem9, template9);
            Items.Add(menuItem9);

            var menuItem10 = new MenuItem();
            var template10Loader = new MenuItemTemplate10 { root = this };
            var template10 = new DataTemplate(template10Loader.LoadDataTemplate);
            template10Loader.parentValues = new object[] { template10, menuItem10, this };
            Shell.SetMenuItemTemplate(menuItem10, template10);
            Items.Add(menuItem10);

            btnLogin = new MenuItem { StyleId = "btnLogin" };
            Routing.SetRoute(btnLogin, "LoginPage");
            btnLogin.Clicked += OnMenuItemClicked;
            btnLogin.IconImageSource = "Logout.png";
            btnLogin.StyleClass = new List<string> { "MenuItemLoginStyle" };
            Items.Add(btnLogin);
        }

        /// <summary>
        /// Reads colors from the running application's resources, so Application.Current must exist
        /// before InitializeComponent runs.
        /// </summary>
        private static object GetAppResource(string key)
        {
            return Application.Current.Resources[key];
        }
    }
}
