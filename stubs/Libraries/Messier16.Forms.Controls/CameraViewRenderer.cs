// Stands in for Messier16.Forms.Controls.Platform.iOS.CameraViewRenderer.Init() (iOS AppDelegate). The controls
// above are plain Xamarin.Forms views, so there is no renderer to register.
namespace Messier16.Forms.Controls.Platform.iOS
{
    public static class CameraViewRenderer
    {
        public static void Init()
        {
        }
    }
}
