/*
 * Builds an immutable event record stamped with the current format version, taking partition and
 * source from an event context and turning the key/value pairs into its payload dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace Abstractions;

/// <summary>
/// A single logged event with its payload of named values.
/// </summary>
public sealed record LogEvent(
    long Timestamp,
    int Version,
    int Partition,
    EventSource Source,
    int Code,
    string Name,
    IReadOnlyDictionary<string, object> Payload)
{
    public const int CurrentVersion = 1;

    /// <summary>
    /// Duplicate payload keys make ToDictionary throw.
    /// </summary>
    public static LogEvent Create(long timestamp, EventContext context, int code, string name, params (string Key, object Value)[] payload)
        => new(
            timestamp,
            CurrentVersion,
            context.Partition,
            context.Source,
            code,
            name,
            payload.ToDictionary(p => p.Key, p => p.Value));
}
