/*
 * Holds a signed-in network's id, name, logo, picture, background and foreground values, all as
 * strings.
 */
namespace WelveTia.Models
{
    public class NetworkAuthData
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Logo { get; set; }

        public string Picture { get; set; }
        public string Background { get; set; }
        public string Foreground { get; set; }

    }
}
