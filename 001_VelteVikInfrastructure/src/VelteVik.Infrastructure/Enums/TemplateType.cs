/*
 * Enumerates template kinds; Template's AllowCustomize and AllowEdit branch on these values.
 */
namespace VelteVik.Infrastructure.Enums
{
	public enum TemplateType
	{
		System,
		Company,
		SystemDuplicate,
		CustomConfig,
		User
	}
}
