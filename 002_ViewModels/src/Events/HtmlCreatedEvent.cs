/*
 * Immutable record carrying one HTML string, compared by value like any record.
 */
namespace VelteVik.ViewModels.Events
{
    public record HtmlCreatedEvent(string Html);
}
