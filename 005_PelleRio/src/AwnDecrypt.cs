/*
 * Decrypts data in a hybrid scheme. A base64 blob is RSA-OAEP decrypted into key material, which
 * is split into an AES key and an HMAC key. The payload is laid out as IV, then ciphertext, then
 * an HMAC-SHA256 tag. The tag is checked over the IV and ciphertext before any AES-CBC decryption
 * takes place. The key buffers are instance fields filled on each call and zeroed afterwards, and
 * LoadPrivateKey must run before DecryptData.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using CyneRa.PelleRio.Interfaces;
using CyneRa.Filter;

namespace CyneRa.PelleRio;

public class AwnDecrypt : IAwnDecrypt
{
	/// <summary>
	/// Holds the private key imported by LoadPrivateKey, which DecryptKeys needs.
	/// </summary>
	private readonly RSACryptoServiceProvider _rsa;
	/// <summary>
	/// Sized by constants, refilled by SplitKeys on every DecryptData call and zeroed at its end.
	/// </summary>
	private readonly byte[] _aesKey;
	private readonly byte[] _hmacKey;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public AwnDecrypt()
	{
		_rsa = new RSACryptoServiceProvider();
		_aesKey = new byte[AwnCryptoConstants.KeySizeEnc];
		_hmacKey = new byte[AwnCryptoConstants.KeySizeMac];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public AwnDecrypt(string[] privateKey) : this()
	{
		LoadPrivateKey(privateKey);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public string DecryptData(string encryptingIV, byte[] encryptedBytes)
	{
		string result = string.Empty;
		byte[] keys = DecryptKeys(encryptingIV);
		SplitKeys(keys);
		// An empty input or a failed tag returns an empty string, so callers cannot tell a
		// rejected payload from empty plaintext.
		if(encryptedBytes.Length != 0 && VerifyHmac(encryptedBytes)){
			byte[] iv = new byte[AwnCryptoConstants.IvSize];
			// For example, with a 16-byte IV and a 32-byte tag, a 96-byte input leaves 48 cipher
			// bytes.
			int length = encryptedBytes.Length - AwnCryptoConstants.IvSize - AwnCryptoConstants.HMacSize;
			byte[] cipherBytes = new byte[length];
			Buffer.BlockCopy(encryptedBytes, 0, iv, 0, AwnCryptoConstants.IvSize);
			Buffer.BlockCopy(encryptedBytes, AwnCryptoConstants.IvSize, cipherBytes, 0, length);
			result = DecryptAes(iv, cipherBytes);
		}
		// Runs whether or not decryption happened, so the derived keys do not outlive the call.
		ClearBytes(_aesKey);
		ClearBytes(_hmacKey);
		return result;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DecryptFile(string encryptingIV, string sourceFilePath, string outputFilePath)
	{
		byte[] array = File.ReadAllBytes(sourceFilePath);
		string contents = DecryptData(encryptingIV, array);
		// A rejected payload produces an empty output file.
		File.WriteAllText(outputFilePath, contents);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LoadPrivateKey(string[] rsaPrivateKeys)
	{
		string text = string.Empty;
		string[] array = rsaPrivateKeys;
		int num = 0;
		while(num < array.Length){
			string text2 = array[num];
			// Lines starting with the fixed prefix are skipped, and the rest are concatenated into
			// one base64 string.
			if(!text2.StartsWith(TemplateStateFilter.InstantiateWorker(3352))){
				text += text2;
			}
			num++;
		}
		byte[] source = Convert.FromBase64String(text);
		// The decoded bytes are imported as a PKCS#1 RSAPrivateKey, and num is reused only to
		// receive the bytes-read count, which is ignored.
		this._rsa.ImportRSAPrivateKey(source, out num);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool BytesEqual(byte[] array1, byte[] array2)
	{
		// The comparison time does not depend on where the bytes differ, and arrays of different
		// lengths compare as unequal.
		return CryptographicOperations.FixedTimeEquals(array1, array2);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ClearBytes(byte[] x)
	{
		int num = 0;
		while(num < x.Length){
			x[num] = 0;
			num++;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SplitKeys(byte[] bytes)
	{
		// The first _aesKey.Length bytes become the AES key and the following bytes the HMAC key,
		// so a shorter blob makes BlockCopy throw.
		Buffer.BlockCopy(bytes, 0, _aesKey, 0, _aesKey.Length);
		Buffer.BlockCopy(bytes, _aesKey.Length, _hmacKey, 0, _hmacKey.Length);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private string DecryptAes(byte[] iv, byte[] cipherBytes)
	{
		using AesManaged aes = new AesManaged(){BlockSize = 128, Mode = CipherMode.CBC, KeySize = 256, IV = iv, Key = _aesKey, Padding = PaddingMode.PKCS7};
		using ICryptoTransform transform = aes.CreateDecryptor();
		// Bytes are decrypted as the reader pulls them, and a wrong key or corrupt padding shows
		// up as a CryptographicException during ReadToEnd.
		MemoryStream stream = new MemoryStream(cipherBytes);
		try{
			Stream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Read);
			try{
				StreamReader streamReader = new StreamReader(stream2);
				try{
					string result = streamReader.ReadToEnd();
					streamReader.Close();
					return result;
				} finally{
					streamReader?.Dispose();
				}
			} finally{
				stream2?.Dispose();
			}
		} finally{
			stream?.Dispose();
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private byte[] DecryptKeys(string sourceBytes)
	{
		byte[] data = Convert.FromBase64String(sourceBytes);
		// With fOAEP true, this provider uses OAEP padding with SHA-1.
		return this._rsa.Decrypt(data, fOAEP: true);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool VerifyHmac(byte[] encryptedBytes)
	{
		// The tag is the last HMacSize bytes, and the MAC covers everything before it, that is,
		// the IV plus the ciphertext.
		int startIndex = encryptedBytes.Length - AwnCryptoConstants.HMacSize;
		byte[] array = new byte[AwnCryptoConstants.HMacSize];
		Buffer.BlockCopy(encryptedBytes, startIndex, array, 0, AwnCryptoConstants.HMacSize);
		using HMACSHA256 hMACSHA = new HMACSHA256(_hmacKey);
		hMACSHA.Initialize();
		hMACSHA.ComputeHash(encryptedBytes, 0, startIndex);
		return BytesEqual(hMACSHA.Hash, array);
	}
}
