using System;

namespace Abstractions;

/// <summary>
/// Describes one error, with an optional hint on when to retry.
/// </summary>
public sealed record ErrorDetail(
    Guid CorrelationId,
    ErrorCategory Category,
    int RetryCount,
    string Message,
    string Details,
    string SuggestedAction,
    int? RetryAfterSeconds = null);
