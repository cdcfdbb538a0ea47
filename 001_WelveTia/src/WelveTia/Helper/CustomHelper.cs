/*
 * Error shapes: one holds a lone value string, another nests an Error with code and message.
 */
namespace WelveTia.Helper
{
    public class ErrorRootLogin
    {
        public string value { get; set; }
    }
    public class ErrorRoot
    {
        public Error error { get; set; }
    }

    public class Error
    {
        public string code { get; set; }
        public string message { get; set; }
    }

}
