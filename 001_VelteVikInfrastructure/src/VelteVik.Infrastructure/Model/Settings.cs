/*
 * Holds user settings: the protocol and viewer languages plus workshop contact fields. The
 * constructor sets both languages to Default and every string to empty, so a new instance has no
 * null text. AddressAsDictionary builds a new dictionary on each call. It puts name, supplement,
 * street and zip-and-city under Address1 to Address4 in that order, then Phone, Fax, Web and
 * Email.
 */
using VelteVik.Infrastructure.Enums;

namespace VelteVik.Infrastructure.Model
{
	public class Settings
	{
		public Settings()
		{
			ViewerLanguage = ProtocolLanguage = Languages.Default;
			WorkshopName = WorkshopStreet = WorkshopSupplement = WorkshopTelefax = WorkshopTelephone =
				WorkshopWeb = WorkshopZipAndCity = WorkshopEmail = string.Empty;
		}

		public Languages ProtocolLanguage { get; set; }
		public Languages ViewerLanguage { get; set; }
		public string WorkshopEmail { get; set; }
		public string WorkshopName { get; set; }
		public string WorkshopStreet { get; set; }
		public string WorkshopSupplement { get; set; }
		public string WorkshopTelefax { get; set; }
		public string WorkshopTelephone { get; set; }
		public string WorkshopWeb { get; set; }
		public string WorkshopZipAndCity { get; set; }

		/// <summary>
		/// Get a dictionary with the workshop address
		/// </summary>
		public Dictionary<string, string> AddressAsDictionary() =>
			new()
			{
				{ "Address1", WorkshopName },
				{ "Address2", WorkshopSupplement },
				{ "Address3", WorkshopStreet },
				{ "Address4", WorkshopZipAndCity },
				{ "Phone", WorkshopTelephone },
				{ "Fax", WorkshopTelefax },
				{ "Web", WorkshopWeb },
				{ "Email", WorkshopEmail }
			};
	}
}
