/*
 * Encrypts text for the holder of an RSA public key. Each call draws a fresh random session key
 * and IV, and encrypts the text with AES-256-CBC. It then appends an HMAC-SHA256 tag over the IV
 * and ciphertext, and wraps the session key with RSA-OAEP. A public key must be loaded through
 * LoadPublicKey or the array constructor before encrypting. The key buffers are instance fields
 * that are overwritten on every call.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio
{
    public class AwnEncrypt : IAwnEncrypt
    {
        private const string PemBoundaryPrefix = "-----";

        public AwnEncrypt()
        {
            iv = new byte[AwnCryptoConstants.IvSize];
            rsa = new RSACryptoServiceProvider();
            aesKey = new byte[AwnCryptoConstants.KeySizeEnc];
            macKey = new byte[AwnCryptoConstants.KeySizeMac];
            // Holds the AES key and the MAC key back to back, so one RSA-wrapped blob carries
            // both.
            sessionKey = new byte[aesKey.Length + macKey.Length];
        }

        public AwnEncrypt(string[] publicKey) : this()
        {
            LoadPublicKey(publicKey);
        }

        public string CryptoMode => AwnCryptoMode.Supported;

        public void EncryptData(string rawData, out byte[] encodedData, out string clientKey)
        {
            GenerateKeys();
            encodedData = EncryptAndAuthenticate(rawData);
            clientKey = EncryptSessionKey();
            // Wiped only after both the tag and the wrapped key are built, because each step still
            // reads these bytes.
            ClearBuffer(sessionKey);
            ClearBuffer(aesKey);
            ClearBuffer(macKey);
        }

        public void EncryptFile(string fileInput, string fileOutput, out string clientKey)
        {
            GenerateKeys();
            EncryptData(File.ReadAllText(fileInput), out byte[] encodedData, out clientKey);
            File.WriteAllBytes(fileOutput, encodedData);
        }

        public void LoadPublicKey(string[] pubKeyParts)
        {
            string keyText = string.Empty;
            for (int i = 0; i < pubKeyParts.Length; i++)
            {
                string line = pubKeyParts[i];
                // Skips the PEM BEGIN and END lines; the remaining lines join into one Base64 DER
                // body.
                if (line.StartsWith(PemBoundaryPrefix))
                {
                    continue;
                }
                keyText += line;
            }

            byte[] keyData = Convert.FromBase64String(keyText);
            // The DER must be SubjectPublicKeyInfo; other key formats make the import throw.
            rsa.ImportSubjectPublicKeyInfo(keyData, out _);
        }
        
        private void ClearBuffer(byte[] buffer)
        {
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = 0;
            }
        }

        private void GenerateKeys()
        {
            using RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
            random.GetBytes(sessionKey);
            // The first aesKey.Length random bytes become the AES key and the rest the MAC key, so
            // a receiver must split the decrypted session key the same way.
            Buffer.BlockCopy(sessionKey, 0, aesKey, 0, aesKey.Length);
            Buffer.BlockCopy(sessionKey, aesKey.Length, macKey, 0, macKey.Length);
            random.GetBytes(iv);
        }

        private byte[] EncryptAes(string rawData)
        {
            using AesManaged aes = new AesManaged
            {
                BlockSize = 128,
                Mode = CipherMode.CBC,
                KeySize = 256,
                IV = iv,
                Key = aesKey,
                Padding = PaddingMode.PKCS7
            };
            using ICryptoTransform encryptor = aes.CreateEncryptor();

            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter writer = new StreamWriter(cryptoStream, Encoding.UTF8))
                    {
                        writer.Write(rawData);
                    }
                    // Read only after the writer is disposed, which closes the CryptoStream and
                    // flushes the final padded block; 20 bytes of UTF-8 come out as 32.
                    return output.ToArray();
                }
            }
        }

        private byte[] EncryptAndAuthenticate(string rawData)
        {
            byte[] cipherText = EncryptAes(rawData);
            // The MAC covers the IV plus the ciphertext, and the tag goes right after them, giving
            // IV, ciphertext, tag.
            int length = cipherText.Length + iv.Length;
            byte[] result = new byte[length + AwnCryptoConstants.HMacSize];
            Buffer.BlockCopy(iv, 0, result, 0, AwnCryptoConstants.IvSize);
            Buffer.BlockCopy(cipherText, 0, result, AwnCryptoConstants.IvSize, cipherText.Length);

            using HMACSHA256 hmac = new HMACSHA256(macKey);
            hmac.Initialize();
            hmac.ComputeHash(result, 0, length);
            Buffer.BlockCopy(hmac.Hash, 0, result, length, AwnCryptoConstants.HMacSize);
            return result;
        }

        private string EncryptSessionKey()
        {
            // The true argument selects OAEP padding.
            return Convert.ToBase64String(rsa.Encrypt(sessionKey, true));
        }

        private readonly byte[] iv;
        private readonly RSACryptoServiceProvider rsa;
        private readonly byte[] sessionKey, aesKey, macKey;
    }
}
