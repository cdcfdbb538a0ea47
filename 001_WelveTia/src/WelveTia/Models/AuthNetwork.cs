/*
 * Describes one sign-in network for display by its name, key, icon, background and foreground
 * values.
 */
namespace WelveTia.Models
{
    public class AuthNetwork
    {
        public string Name { get; set; }
        public string Key { get; set; }
        public string Icon { get; set; }
        public string Background { get; set; }
        public string Foreground { get; set; }
    }
}
