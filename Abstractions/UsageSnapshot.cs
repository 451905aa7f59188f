/*
 * Declares a record holding one usage reading: counts, state flags, named counters and an
 * access-flag source, plus optional trailing fields that default to null or false.
 */
using System.Collections.Generic;
using Api.Services;

namespace Abstractions
{
    /// <summary>
    /// Record equality compares every positional value, and Counters is compared by the
    /// dictionary's own Equals.
    /// </summary>
    public sealed record UsageSnapshot(
        string Token,
        int? Limit,
        string Label,
        int Used,
        int Total,
        bool IsActive,
        bool IsPaused,
        bool IsShared,
        bool IsReadOnly,
        string Note,
        IReadOnlyDictionary<string, int> Counters,
        AccessFlags Source,
        string? Cursor = null,
        int? Start = null,
        int? End = null,
        string? Alias = null,
        string? Suffix = null,
        bool IsDefault = false,
        int? Priority = null,
        int? Depth = null);
}
