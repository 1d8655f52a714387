/*
 * Immutable record carrying one Languages value; two instances are equal when values match.
 */
using VelteVik.Infrastructure.Enums;

namespace VelteVik.ViewModels.Events
{
    public record LanguageChangedEvent(Languages Language);
}
