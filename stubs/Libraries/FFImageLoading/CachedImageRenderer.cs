// Stands in for FFImageLoading.Forms.Platform.CachedImageRenderer.Init()/InitImageSourceHandler() (iOS AppDelegate).
// CachedImage is a plain Image here, so there is no renderer or image source handler to register.
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init()
        {
        }

        public static void InitImageSourceHandler()
        {
        }
    }
}
