using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// Maps human event descriptions to a coarse <see cref="EventType"/>. Explicit substring table,
/// ordered most-specific-first. Anything unmatched falls back to <see cref="EventType.Unknown"/>.
/// </summary>
public static class EventTypeDetector
{
    /// <summary>
    /// Null, empty and whitespace-only descriptions return Unknown before any lookup. Matching is
    /// case-insensitive, and the first entry that matches wins.
    /// </summary>
    public static EventType ResolveFromDescription(string? description)
    {
        if (string.IsNullOrWhiteSpace(description))
            return EventType.Unknown;

        // "Sealed" is checked before "Limited", so a description that contains both is classed as
        // Sealed.
        if (description.Contains("Sealed", StringComparison.OrdinalIgnoreCase))
            return EventType.Sealed;
        if (description.Contains("Limited", StringComparison.OrdinalIgnoreCase))
            return EventType.Limited;
        if (description.Contains("Vintage", StringComparison.OrdinalIgnoreCase))
            return EventType.Vintage;
        if (description.Contains("Legacy", StringComparison.OrdinalIgnoreCase))
            return EventType.Legacy;
        if (description.Contains("Pauper", StringComparison.OrdinalIgnoreCase))
            return EventType.Pauper;
        if (description.Contains("Premodern", StringComparison.OrdinalIgnoreCase))
            return EventType.Premodern;        // before "Modern" (substring) so it isn't swallowed
        // This check stays after "Premodern", because "Premodern" contains "Modern" and would
        // otherwise come back as Modern.
        if (description.Contains("Modern", StringComparison.OrdinalIgnoreCase))
            return EventType.Modern;

        return EventType.Unknown;
    }
}
