/*
 * Holds a private key, public key and customer GUID strings.
 */
namespace WelveTia.Helper
{
    class CreateUserResponse
    {
        public string PrivateKey { get; set; }
        public string PublicKey { get; set; }
        public string CustomerGuid { get; set; }
    }
}
