/*
 * Locates an embedded license text among the loaded assemblies, loads it with Portable.Licensing,
 * validates it and packs the outcome into a ClientMapperObject. RestartClient calls CountClient
 * for the text, then rejects in turn an empty text, any validation failure, an EditionId feature
 * without the character 0, and a licensed major version that differs from the executing assembly's
 * major version. Each rejection is a LicenseException that carries the caller's type and owner.
 * Days remaining and the edition flags are computed only after every check has passed.
 */
using PelleRio.Net.Watchers;
using Portable.Licensing;
using Portable.Licensing.Validation;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using License = Portable.Licensing.License;

namespace CyneRa.Objects;

internal static class Prototype
{
    /// <summary>
    /// Key handed to the signature check, so a license signed with any other key fails validation.
    /// </summary>
    const string PublicKey = @"MFkwEwYHKoZIzj0CAQYIKoZIzj0DAQcDQgAEMUomfQ0ZifIKggoRTZxEa4Z6sG5j7IQjYg1BdunEAkl6AlmVHiytdJ8B2FuO7Suv+Jh2GNQIRQiJRU+ZNhsoqQ==";

    internal static ClientMapperObject RestartClient(Type type, object owner)
    {
        int productAllowed, highestMajorProductVersion = Assembly.GetExecutingAssembly().GetName().Version!.Major;
        string license = CountClient("AGC.NET", "_Embedded_Up", ".qpp"),
        publicKey = PublicKey,
        errorMsg;
        if (string.IsNullOrEmpty(license)) throw new LicenseException(type, owner, "Invalid license.");

        License specifiedLicense = License.Load(license);

        // The expiration date is checked only for trial licenses, while the signature is checked
        // for every license. The collection expression enumerates the failures once into an array
        // that can then be indexed.
        IValidationFailure[] failures = [.. specifiedLicense.Validate()
            .ExpirationDate()
            .When(static lic => lic.Type is LicenseType.Trial)
            .And()
            .Signature(publicKey)
            .AssertValidLicense()];

        if (failures.Any())
        {
            StringBuilder msg = new();
            msg.Append("issue: ");
            // Only the first failure is reported, even when several occurred.
            msg.Append(failures[0].Message);
            msg.Append(".  How to resolve: ");
            msg.Append(failures[0].HowToResolve);
            errorMsg = msg.ToString();
            throw new LicenseException(type, owner, errorMsg);
        }

        // This is a substring test, so an EditionId of 10 also passes.
        if (!specifiedLicense.ProductFeatures.Get("EditionId").Contains("0"))
            throw new LicenseException(type, owner, "license is not valid for this edition.");

        // A missing or non-numeric value leaves productAllowed at 0, which then fails the
        // comparison unless the executing assembly's major version is also 0.
        int.TryParse(specifiedLicense.ProductFeatures.Get("Enterprise.MaxProductMajorVersion"), out productAllowed);
        if (productAllowed != highestMajorProductVersion)
        {
            StringBuilder msg = new();
            msg.Append("license is valid for this major version ");
            msg.Append(productAllowed);
            msg.Append(" only. Please make sure you have a valid license for version ");
            msg.Append(highestMajorProductVersion);
            msg.Append('.');
            errorMsg = msg.ToString();
            throw new LicenseException(type, owner, errorMsg);
        }

        // be sure the store license has not expired!
        bool isExpired = specifiedLicense.Type is LicenseType.Trial &&
                        specifiedLicense.Expiration < DateTime.Now;
        // Days truncates, so 1 day and 23 hours left gives 1. A past expiration gives a negative
        // value, which is clamped to 0 below.
        TimeSpan timeRemaining = specifiedLicense.Expiration - DateTime.Now;
        int daysRemaining = timeRemaining.Days;
        if (daysRemaining < 0) daysRemaining = 0;
        bool isStandard = specifiedLicense.Type is LicenseType.Standard;

        return new ClientMapperObject(specifiedLicense.Customer.Name, isStandard, isExpired, daysRemaining, productAllowed);
    }

    /// <summary>
    /// Returns the text of the resource whose name contains startsWith and ends with either suffix.
    /// It searches the entry assembly first, then each non-dynamic loaded assembly, and returns
    /// null if nothing matches. Two matching names in one assembly make SingleOrDefault throw.
    /// </summary>
    static string CountClient(string startsWith, string endsWith1, string endsWith2)
    {
        string manifestResourceName = null!;
        Assembly userAssembly = Assembly.GetEntryAssembly()!;
        // The entry assembly can be null, and in that case the search goes straight to the loaded
        // assemblies.
        if (userAssembly is not null)
        {
            manifestResourceName = userAssembly.GetManifestResourceNames().SingleOrDefault(k => k.Contains(startsWith) && (k.EndsWith(endsWith1) || k.EndsWith(endsWith2)))!;
        }

        if (manifestResourceName is null)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Dynamic assemblies do not support GetManifestResourceNames, so they are skipped.
                if (asm.IsDynamic) continue;
                userAssembly = asm;
                manifestResourceName = userAssembly.GetManifestResourceNames().SingleOrDefault(k => k.Contains(startsWith) && (k.EndsWith(endsWith1) || k.EndsWith(endsWith2)))!;
                if (manifestResourceName is not null) break;
            }
        }

        // A null result makes RestartClient throw its invalid-license exception.
        if (manifestResourceName is null) return null!;

        using Stream? stream = userAssembly!.GetManifestResourceStream(manifestResourceName);
        using StreamReader reader = new(stream!);
        return reader.ReadToEnd();
    }

    internal static bool RestartError() => true;
    internal static bool InvokeError() => false;
}
