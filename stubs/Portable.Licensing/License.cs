// Stand-in for the Portable.Licensing package (not served here): a licence is an XML document
// whose Signature element holds an ECDSA (SHA-256, DER) signature of the document without it.
// Written from its one caller (CyneRa.PelleRio's Prototype); it ships no licence and no key.
using System.Xml.Linq;

namespace Portable.Licensing;

public enum LicenseType
{
    Trial,
    Standard
}

public sealed class Customer
{
    public string Name { get; internal set; } = string.Empty;
}

public sealed class LicenseAttributes
{
    private readonly XElement? _element;

    internal LicenseAttributes(XElement? element) => _element = element;

    /// <summary>The value of the named feature, or an empty string.</summary>
    public string Get(string name) =>
        _element?.Elements("Feature").FirstOrDefault(f => (string?)f.Attribute("name") == name)?.Value ?? string.Empty;
}

public sealed class License
{
    private readonly XElement _document;

    private License(XElement document) => _document = document;

    public LicenseType Type => Enum.TryParse((string?)_document.Element("Type"), out LicenseType type) ? type : LicenseType.Trial;

    public DateTime Expiration => DateTime.TryParse((string?)_document.Element("Expiration"), System.Globalization.CultureInfo.InvariantCulture,
        System.Globalization.DateTimeStyles.AdjustToUniversal, out var when) ? when : DateTime.MinValue;

    public Customer Customer => new() { Name = (string?)_document.Element("Customer")?.Element("Name") ?? string.Empty };

    public LicenseAttributes ProductFeatures => new(_document.Element("ProductFeatures"));

    public static License Load(string xml) => new(XElement.Parse(xml));

    /// <summary>Verifies the Signature element against an EC public key (base64 SubjectPublicKeyInfo).</summary>
    internal bool VerifySignature(string publicKey)
    {
        var signature = (string?)_document.Element("Signature");
        if (string.IsNullOrEmpty(signature))
            return false;

        var unsigned = new XElement(_document);
        unsigned.Element("Signature")!.Remove();
        var data = System.Text.Encoding.UTF8.GetBytes(unsigned.ToString(SaveOptions.DisableFormatting));

        try
        {
            using var ecdsa = System.Security.Cryptography.ECDsa.Create();
            ecdsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(publicKey), out _);
            return ecdsa.VerifyData(data, Convert.FromBase64String(signature), System.Security.Cryptography.HashAlgorithmName.SHA256,
                System.Security.Cryptography.DSASignatureFormat.Rfc3279DerSequence);
        }
        catch (FormatException)
        {
            return false;
        }
        catch (System.Security.Cryptography.CryptographicException)
        {
            return false;
        }
    }
}
