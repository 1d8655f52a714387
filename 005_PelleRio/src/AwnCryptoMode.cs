using System.Security.Cryptography;

namespace CyneRa.PelleRio
{
    /// <summary>
    /// The crypto mode that <see cref="AwnFactory.CreateAwnDecrypt"/> makes a decrypter for: the one
    /// that <see cref="AwnEncrypt.CryptoMode"/> reports, and the one it reports.
    /// </summary>
    internal static class AwnCryptoMode
    {
        internal static readonly string Supported = $"{CipherMode.CBC}-{PaddingMode.PKCS7}";
    }
}
