/*
 * Immutable record holding a sync toggle, sizing and retry counts, interval and endpoint.
 */
using System;

namespace Api.Services;

public record SyncSettings(
    bool IsEnabled,
    int Priority,
    int BatchSize,
    int MaxRetries,
    int PageSize,
    int ThreadCount,
    int QueueDepth,
    TimeSpan Interval,
    string Endpoint);
