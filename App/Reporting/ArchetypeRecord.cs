/*
 * Positional archetype record; AlternativeArchetypes defaults to null when omitted.
 */
#nullable enable

namespace App.Reporting;

public record ArchetypeRecord(
    string Name,
    double Weight,
    string Category,
    string[]? AlternativeArchetypes = null
);
