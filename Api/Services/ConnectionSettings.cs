/*
 * Immutable record bundling connection state, counts, timeout and host, compared by value.
 */
using System;

namespace Api.Services;

public record ConnectionSettings(
    bool IsConnected,
    int Attempts,
    int LatencyMs,
    int Retries,
    TimeSpan Timeout,
    string Host);
