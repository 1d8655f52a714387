/*
 * Lists the selectable languages and maps each to a two-letter culture name; Default does not use
 * a fixed code but follows the current thread's UI culture when called.
 */
using System.Threading;

namespace VelteVik.Infrastructure.Enums
{
	public enum Languages
	{
		Default,
		English,
		German,
		Italian,
		Greek,
		French
	}

	public static class LanguagesExtensions
	{
		public static string ToCultureName(this Languages languages)
		{
			switch (languages)
			{
				case Languages.Default: return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
				case Languages.English: return "en";
				case Languages.German: return "de";
				case Languages.Italian: return "it";
				case Languages.Greek: return "el";
				case Languages.French: return "fr";
				// Reached only by values outside the declared members, such as a cast integer.
				default: throw new ArgumentOutOfRangeException(nameof(languages), languages, null);
			}
		}
	}
}
