/*
 * Loads this page's XAML at runtime and stores each named element in its field, so the rest of the
 * class can use the controls.
 */
namespace WelveTia.Views {
    using Xamarin.Forms;
    
    
    public partial class MyAccountPage : Xamarin.Forms.ContentPage {
        
        private void __InitComponentRuntime() {
            // This must run before the lookups below, because FindByName searches the names that
            // loading the XAML creates.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(MyAccountPage));
            // A name absent from the XAML leaves its field null, and an element of another type
            // makes the cast fail.
            IsLogin = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "IsLogin");
            IsNotLogin = global::Xamarin.Forms.NameScopeExtensions.FindByName<Frame>(this, "IsNotLogin");
            IsLogin4 = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "IsLogin4");
            IsNotLogin1 = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "IsNotLogin1");
            IsLogin3 = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "IsLogin3");
            IsLogin1 = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "IsLogin1");
            // Despite its name, btnLogin is looked up as a CustomLabel, so the XAML element must
            // be that type.
            btnLogin = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::WelveTia.Helper.CustomLabel>(this, "btnLogin");
            stkFooter = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "stkFooter");
        }
    }
}
