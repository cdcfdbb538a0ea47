using Xamarin.Forms;

namespace WelveTia.Helper
{
    /// <summary>
    /// App-wide look settings read by code-built views.
    /// </summary>
    public class GlobalSetting
    {
        public static GlobalSetting Instance { get; } = new GlobalSetting();

        public Color MainTextColor { get; set; } = Color.Black;
        public string BoldFont { get; set; } = "MyAwesomeEnglishBold";
    }
}
