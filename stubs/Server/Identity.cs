// Stands in for the shop's mobile-identity plugin and SMS gateway: the app's key check
// (/plugins/mobile/existuser, /plugins/mobile/createuser), the per-request customer check of the
// Basic header, PublicKey header and cookie, and the texted login, registration and recovery
// codes (printed on the console and kept in Sms.Outbox, checked when they come back, valid 2 min).
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;

namespace Stubs.Server;

public static class Sms
{
    /// <summary>Every text "sent", in order: the phone number and the message.</summary>
    public static readonly List<(string Phone, string Text)> Outbox = new();

    public static void Send(string phone, string text)
    {
        lock (Outbox) Outbox.Add((phone, text));
        Console.WriteLine($"SMS to {phone}: {text}");
    }
}

public static class Identity
{
    public static readonly TimeSpan CodeLifetime = TimeSpan.FromMinutes(2);
    public static string AppPublicKey, AppSecretKey;
    static readonly Dictionary<string, (string Code, string Token, string Email, DateTime Expires)> codes = new();

    /// <summary>
    /// The app's key pair: from the settings Shop:ApiPublicKey / Shop:ApiSecretKey when given,
    /// else from the IniProperties of the app's WrapperObjects.cs copied beside the server.
    /// </summary>
    public static void LoadAppKeys(string publicKey, string secretKey, string wrapperObjectsFile)
    {
        string text = File.Exists(wrapperObjectsFile) ? File.ReadAllText(wrapperObjectsFile) : "";
        string Read(string name) => Regex.Match(text, name + @"\s*\{\s*get;\s*set;\s*\}\s*=\s*""([^""]*)""").Groups[1].Value;
        AppPublicKey = string.IsNullOrEmpty(publicKey) ? Read("Api_PublicKey") : publicKey;
        AppSecretKey = string.IsNullOrEmpty(secretKey) ? Read("Api_SecretKey") : secretKey;
    }

    /// <summary>Base64(HMAC-SHA256(key = UTF8(privateKey), message = UTF8(publicKey))).</summary>
    public static string Sign(string publicKey, string privateKey) =>
        Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(privateKey ?? ""), Encoding.UTF8.GetBytes(publicKey ?? "")));

    public static void NewKeys(Customer c)
    {
        c.PrivateKey = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        c.PublicKey = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
    }

    /// <summary>GET /plugins/mobile/existuser?customerGuid=: JSON true or false.</summary>
    public static IResult ExistUser(Shop shop, string customerGuid)
    {
        lock (shop.Gate) return Results.Json(shop.ByGuid(customerGuid) != null);
    }

    /// <summary>
    /// GET /plugins/mobile/createuser?signature=: a new guest and its key pair, when the signature
    /// is the app's. The app does not escape it, so a '+' arrives as a space.
    /// </summary>
    public static IResult CreateUser(Shop shop, string signature)
    {
        if (string.IsNullOrEmpty(AppSecretKey) || (signature ?? "").Replace(' ', '+') != Sign(AppPublicKey, AppSecretKey))
            return Results.Json(new { value = "Wrong signature" }, statusCode: 401);
        lock (shop.Gate)
        {
            var c = shop.NewCustomer();
            return Results.Json(new { c.PrivateKey, c.PublicKey, CustomerGuid = c.Guid }, new System.Text.Json.JsonSerializerOptions());
        }
    }

    /// <summary>
    /// The customer of an OData request: the guid of the Basic header (else of the cookie), whose
    /// public key is the PublicKey header and whose HMAC of it with the private key is the Basic
    /// header's signature. Null when any part is wrong.
    /// </summary>
    public static Customer Resolve(Shop shop, HttpRequest request)
    {
        string auth = request.Headers.Authorization.ToString(), guid = "", signature = "";
        if (!auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
        try
        {
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
            int colon = pair.IndexOf(':');
            if (colon < 0) return null;
            (guid, signature) = (pair.Substring(0, colon), pair.Substring(colon + 1));
        }
        catch (FormatException) { return null; }
        if (guid == "") guid = request.Cookies["albelio.customer"];
        var c = shop.ByGuid(guid);
        if (c == null || request.Headers["PublicKey"].ToString() != c.PublicKey) return null;
        return signature == Sign(c.PublicKey, c.PrivateKey) ? c : null;
    }

    /// <summary>
    /// Texts a fresh 4-digit code for a purpose and phone; returns a token naming it. A code sent
    /// again for the same purpose and phone (resending) keeps the token the first one got.
    /// </summary>
    public static string SendCode(string purpose, string phone, string email = null)
    {
        var code = RandomNumberGenerator.GetInt32(0, 10000).ToString("0000");
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant();
        var key = purpose + ":" + phone;
        lock (codes)
        {
            if (codes.TryGetValue(key, out var pending)) token = pending.Token;
            codes[key] = (code, token, email, DateTime.UtcNow + CodeLifetime);
        }
        Sms.Send(phone, $"Your {purpose} code is {code}");
        return token;
    }

    /// <summary>
    /// Checks a code that came back: null when right (the code is used up), else the error.
    /// With a token, the code must be the one that token names.
    /// </summary>
    public static string CheckCode(string purpose, string phone, string code, string token = null) =>
        CheckCode(purpose, phone, code, token, out _);

    public static string CheckCode(string purpose, string phone, string code, string token, out string email)
    {
        email = null;
        lock (codes)
        {
            if (!codes.TryGetValue(purpose + ":" + phone, out var sent) || (token != null && token != sent.Token))
                return "The code is incorrect";
            if (DateTime.UtcNow > sent.Expires) return "This code has expired";
            if (sent.Code != (code ?? "").Trim()) return "The code is incorrect";
            codes.Remove(purpose + ":" + phone);
            email = sent.Email;
            return null;
        }
    }
}
