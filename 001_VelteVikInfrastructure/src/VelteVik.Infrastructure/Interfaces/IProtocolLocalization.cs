/*
 * Declares building a string dictionary for a language name and exposing it.
 */
namespace VelteVik.Infrastructure.Interfaces
{
    public interface IProtocolLocalization
    {
        void CreateDictionary(string languageName);
        Dictionary<string, string> LocalizedStrings { get; }
    }
}
