// Stand-in for the Portable.Licensing package (not served here): the validation chain that
// CyneRa.PelleRio's Prototype builds, License.Validate().ExpirationDate().When(..).And().Signature(key).
namespace Portable.Licensing.Validation;

public interface IValidationFailure
{
    string Message { get; }
    string HowToResolve { get; }
}

public sealed class ValidationChain
{
    private readonly License _license;
    private readonly List<(Func<License, bool> Applies, Func<License, IValidationFailure?> Check)> _checks = new();

    internal ValidationChain(License license) => _license = license;

    /// <summary>Fails when the licence has expired.</summary>
    public ValidationChain ExpirationDate() => Add(l => l.Expiration < DateTime.Now
        ? new Failure("The licence has expired.", "Renew the licence with its vendor.")
        : null);

    /// <summary>Makes the check added last apply only to licences that match.</summary>
    public ValidationChain When(Predicate<License> predicate)
    {
        var last = _checks[^1];
        _checks[^1] = (l => last.Applies(l) && predicate(l), last.Check);
        return this;
    }

    public ValidationChain And() => this;

    /// <summary>Fails unless the licence carries a valid signature for this public key.</summary>
    public ValidationChain Signature(string publicKey) => Add(l => l.VerifySignature(publicKey)
        ? null
        : new Failure("The licence signature is not valid.", "Use the licence file as the vendor issued it, unaltered."));

    /// <summary>Runs the checks and returns the failures.</summary>
    public IEnumerable<IValidationFailure> AssertValidLicense() =>
        _checks.Where(c => c.Applies(_license)).Select(c => c.Check(_license)).OfType<IValidationFailure>().ToList();

    private ValidationChain Add(Func<License, IValidationFailure?> check)
    {
        _checks.Add((_ => true, check));
        return this;
    }

    private sealed record Failure(string Message, string HowToResolve) : IValidationFailure;
}

public static class LicenseValidationExtensions
{
    public static ValidationChain Validate(this License license) => new(license);
}
