/*
 * Enumerates five license states; NotLicensed is the default value zero.
 */
namespace VelteVik.Infrastructure.Enums
{
	public enum LicenseState
	{
		NotLicensed,
		Permanent,
		Subscription,
		Expired,
		WrongVersion
	}
}
