// Stands in for PCLCrypto (WinRTCrypto.MacAlgorithmProvider.OpenAlgorithm(MacAlgorithm.HmacSha256).CreateHash(key),
// CryptographicHash.Append/GetValueAndReset), handing on to System.Security.Cryptography's HMAC-SHA256.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum MacAlgorithm
    {
        HmacSha256
    }

    public interface IMacAlgorithmProviderFactory
    {
        IMacAlgorithmProvider OpenAlgorithm(MacAlgorithm algorithm);
    }

    public interface IMacAlgorithmProvider
    {
        MacAlgorithm Algorithm { get; }
        CryptographicHash CreateHash(byte[] keyMaterial);
    }

    public abstract class CryptographicHash
    {
        public abstract void Append(byte[] data);
        public abstract byte[] GetValueAndReset();
    }

    public static class WinRTCrypto
    {
        public static IMacAlgorithmProviderFactory MacAlgorithmProvider { get; } = new MacFactory();

        sealed class MacFactory : IMacAlgorithmProviderFactory
        {
            public IMacAlgorithmProvider OpenAlgorithm(MacAlgorithm algorithm) => new MacProvider(algorithm);
        }

        sealed class MacProvider : IMacAlgorithmProvider
        {
            public MacProvider(MacAlgorithm algorithm) { Algorithm = algorithm; }

            public MacAlgorithm Algorithm { get; }

            public CryptographicHash CreateHash(byte[] keyMaterial)
            {
                if (keyMaterial == null)
                    throw new ArgumentNullException(nameof(keyMaterial));
                // The key goes straight to HMAC-SHA256 whatever Algorithm holds; the enum here
                // offers only HmacSha256.
                return new IncrementalMac(IncrementalHash.CreateHMAC(HashAlgorithmName.SHA256, keyMaterial));
            }
        }

        sealed class IncrementalMac : CryptographicHash
        {
            readonly IncrementalHash hash;

            public IncrementalMac(IncrementalHash hash) { this.hash = hash; }

            public override void Append(byte[] data) => hash.AppendData(data);

            public override byte[] GetValueAndReset() => hash.GetHashAndReset();
        }
    }
}
