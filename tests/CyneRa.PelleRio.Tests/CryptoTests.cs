using System.Security.Cryptography;
using CyneRa.PelleRio;

namespace CyneRa.PelleRio.Tests;

// The encryption jobs reach no integrity gate: they run for real with key pairs made here.
public class CryptoTests
{
    private static string[] Pem(string label, byte[] der) =>
        PemEncoding.WriteString(label, der).Split('\n');

    private static (string[] PublicKey, string[] PrivateKey) NewKeyPair()
    {
        using var rsa = RSA.Create(2048);
        return (Pem("PUBLIC KEY", rsa.ExportSubjectPublicKeyInfo()), Pem("RSA PRIVATE KEY", rsa.ExportRSAPrivateKey()));
    }

    [Fact]
    public void Data_encrypted_with_the_public_key_decrypts_with_the_private_key()
    {
        var (publicKey, privateKey) = NewKeyPair();

        new AwnEncrypt(publicKey).EncryptData("Prüfbericht WOB-XY 123", out var encoded, out var clientKey);

        Assert.Equal("Prüfbericht WOB-XY 123", new AwnDecrypt(privateKey).DecryptData(clientKey, encoded));
    }

    [Fact]
    public void The_factory_makes_a_decrypter_only_for_the_mode_the_encrypter_reports()
    {
        var (publicKey, privateKey) = NewKeyPair();
        var encrypt = AwnFactory.CreateAwnEncrypt(publicKey);
        encrypt.EncryptData("result", out var encoded, out var clientKey);

        Assert.Equal("result", AwnFactory.CreateAwnDecrypt(encrypt.CryptoMode, privateKey)!.DecryptData(clientKey, encoded));
        Assert.Null(AwnFactory.CreateAwnDecrypt("ECB-None", privateKey));
    }

    [Fact]
    public void Tampered_data_fails_its_mac_and_decrypts_to_nothing()
    {
        var (publicKey, privateKey) = NewKeyPair();
        new AwnEncrypt(publicKey).EncryptData("result", out var encoded, out var clientKey);

        encoded[20] ^= 1;

        Assert.Equal(string.Empty, new AwnDecrypt(privateKey).DecryptData(clientKey, encoded));
    }

    [Fact]
    public void File_encrypted_with_the_public_key_decrypts_with_the_private_key()
    {
        var (publicKey, privateKey) = NewKeyPair();
        var plain = Path.GetTempFileName();
        var encrypted = Path.GetTempFileName();
        var decrypted = Path.GetTempFileName();
        try
        {
            File.WriteAllText(plain, "<result>ok</result>");

            new AwnEncrypt(publicKey).EncryptFile(plain, encrypted, out var clientKey);
            new AwnDecrypt(privateKey).DecryptFile(clientKey, encrypted, decrypted);

            Assert.NotEqual("<result>ok</result>", File.ReadAllText(encrypted));
            Assert.Equal("<result>ok</result>", File.ReadAllText(decrypted));
        }
        finally
        {
            File.Delete(plain);
            File.Delete(encrypted);
            File.Delete(decrypted);
        }
    }

    [Fact]
    public void A_signed_public_key_verifies_and_a_tampered_or_unsigned_one_is_refused()
    {
        var (keyToSign, _) = NewKeyPair();
        var (_, signingKey) = NewKeyPair();
        var handler = new AwnPublicKeyHandler();

        var signed = handler.SignPublicKeyForNetmanDistribution(keyToSign, signingKey);
        var tampered = (string[])signed.Clone();
        tampered[1] = (tampered[1][0] == 'A' ? "B" : "A") + tampered[1][1..];

        Assert.Equal(keyToSign.Length + 1, signed.Length);
        Assert.True(handler.IsSignedPublicKeyValid(signed, signingKey));
        Assert.False(handler.IsSignedPublicKeyValid(tampered, signingKey));
        Assert.False(handler.IsSignedPublicKeyValid(keyToSign, signingKey));
    }
}
