using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Filter;
using PelleRio.Net.Watchers;

namespace CyneRa.PelleRio
{
  public class AwnPublicKeyHandler : IAwnPublicKeyHandler
  {
    internal AwnPublicKeyHandler() { FacadeWorker.PrepareWorker(); }

    /// <summary>
    /// Signs the public key for NetMan distribution. This is a synchronous operation.
    /// </summary>
    /// <param name="keys">The keys.</param>
    /// <param name="signingKeys">The signing keys.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentException">keys
    /// or
    /// signingKeys</exception>
    public string[] SignPublicKeyForNetmanDistribution(string[] keys, string[] signingKeys)
    {
      byte[] keyHash = null;

      if (keys == null)
      {
        throw new ArgumentException(TemplateStateFilter.InstantiateWorker(7344));
      }

      if (keys.Length < 3)
      {
        throw new ArgumentException(TemplateStateFilter.InstantiateWorker(7344));
      }

      if (signingKeys == null)
      {
        throw new ArgumentException(TemplateStateFilter.InstantiateWorker(7430));
      }

      if (signingKeys.Length < 3)
      {
        throw new ArgumentException(TemplateStateFilter.InstantiateWorker(7430));
      }

      keyHash = ComputeKeyHash(keys);

      var signedKeys = new List<string>(keys);

      using var provider = CreateProvider(signingKeys);

      var signature = Convert.ToBase64String(provider.Encrypt(keyHash, true));

      signedKeys.Add(signature);

      return signedKeys.ToArray();
    }

    /// <summary>
    /// Determines whether [is signed public key valid] [the specified keys].
    /// </summary>
    /// <param name="keys">The keys.</param>
    /// <param name="signingKeys">The signing keys.</param>
    /// <returns>
    ///   <c>true</c> if [is signed public key valid] [the specified keys]; otherwise, <c>false</c>.
    /// </returns>
    /// <exception cref="ArgumentException">keys
    /// or
    /// signingKeys</exception>
    public bool IsSignedPublicKeyValid(string[] keys, string[] signingKeys)
    {
      string signature = null;
      byte[] signatureBytes = null;

      if (keys == null || keys.Length < 3)
      {
        throw new ArgumentException(TemplateStateFilter.InstantiateWorker(7498));
      }

      if (signingKeys == null || signingKeys.Length < 3)
      {
        throw new ArgumentException(TemplateStateFilter.InstantiateWorker(7566));
      }

      signature = keys[keys.Length - 1];

      if (signature.StartsWith(TemplateStateFilter.InstantiateWorker(7636)))
      {
        return false;
      }

      using var provider = CreateProvider(signingKeys);

      byte[] signedHash;
      try
      {
        signatureBytes = Convert.FromBase64String(signature);
        signedHash = provider.Decrypt(signatureBytes, true);
      }
      catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
      {
        // a corrupted or forged signature is not valid
        return false;
      }

      var keyHash = ComputeKeyHash(keys);

      return AreEqual(signedHash, keyHash);
    }

    /// <summary>
    /// Determines whether two byte arrays hold the same bytes.
    /// </summary>
    /// <param name="first">The first array.</param>
    /// <param name="second">The second array.</param>
    /// <returns>
    ///   <c>true</c> if both arrays are equal; otherwise, <c>false</c>.
    /// </returns>
    private static bool AreEqual(byte[] first, byte[] second)
    {
      if (first.Length != second.Length)
      {
        return false;
      }

      for (var index = 0; index < first.Length; index++)
      {
        if (first[index] != second[index])
        {
          return false;
        }
      }

      return true;
    }

    private byte[] ComputeKeyHash(string[] keys)
    {
      var keyText = string.Empty;
      var markerCount = 0;

      byte[] keyBytes = null;

      foreach (var line in keys)
      {
        if (!line.StartsWith(TemplateStateFilter.InstantiateWorker(7636)))
        {
          keyText += line;
          continue;
        }

        if ((markerCount = markerCount + 1) == 2)
        {
          break;
        }
      }

      keyBytes = Convert.FromBase64String(keyText);

      using var sha256 = new SHA256Managed();

      return sha256.ComputeHash(keyBytes);
    }

    /// <summary>
    /// Creates an RSA provider from the lines of a PEM key.
    /// </summary>
    /// <param name="pemLines">The key lines.</param>
    /// <returns>RSACryptoServiceProvider.</returns>
    private RSACryptoServiceProvider CreateProvider(string[] pemLines)
    {
      var provider = new RSACryptoServiceProvider();
      var pem = string.Empty;

      foreach (var line in pemLines)
      {
        pem += line;
      }

      provider.ImportFromPem(pem.AsSpan());

      return provider;
    }

  }
}
