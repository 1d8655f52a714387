using System.Security.Cryptography;

namespace CyneRa.PelleRio
{
    /// <summary>
    /// Property names raised by <see cref="AwnFile"/>, and the crypto mode that
    /// <see cref="AwnFactory.CreateAwnDecrypt"/> makes a decrypter for: the one that
    /// <see cref="AwnEncrypt.CryptoMode"/> reports.
    /// </summary>
    internal static class Licensing
    {
        internal static readonly string z = nameof(AwnFile.DeleteFileOnDispose);
        internal static readonly string A = nameof(AwnFile.FileName);
        internal static readonly string v = $"{CipherMode.CBC}-{PaddingMode.PKCS7}";
    }
}
