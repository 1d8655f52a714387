/*
 * Immutable record naming a target page, with an optional parameter defaulting to null.
 */
using VelteVik.Infrastructure.Enums;

namespace VelteVik.ViewModels.Events
{
    public record NavigationEvent(Pages Target, string? Parameter = null);
}
