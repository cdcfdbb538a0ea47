// Stands in for Rg.Plugins.Popup.IOS.Renderers.PopupPageRenderer.Init() (iOS AppDelegate). Popups are shown as
// modal pages here, so there is no renderer to register.
namespace Rg.Plugins.Popup.IOS.Renderers
{
    public static class PopupPageRenderer
    {
        public static void Init()
        {
        }
    }
}
