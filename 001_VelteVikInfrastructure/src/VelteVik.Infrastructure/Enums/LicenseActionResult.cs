/*
 * Enumerates five named outcomes of a license action, starting with Ok.
 */
namespace VelteVik.Infrastructure.Enums
{
	public enum LicenseActionResult
	{
		Ok,
		ActivationRequired,
		ActivationKeyInvalid,
		InternetRequired,
		ActivationFailed
	}
}
