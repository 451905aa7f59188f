using System;
using System.Collections.Generic;

namespace Abstractions;

/// <summary>
/// Outcome of a batch: either accepted with its events and errors, or rejected with a reason.
/// </summary>
public sealed record BatchResult(
    bool Accepted,
    string? RejectionReason,
    IReadOnlyList<LogEvent> Events,
    IReadOnlyList<ErrorDetail> Errors)
{
    /// <summary>
    /// Empty arrays keep Events and Errors non-null even for a rejected batch.
    /// </summary>
    public static BatchResult Reject(string reason)
        => new(false, reason, Array.Empty<LogEvent>(), Array.Empty<ErrorDetail>());

    /// <summary>
    /// RejectionReason is always null for an accepted batch.
    /// </summary>
    public static BatchResult Accept(IReadOnlyList<LogEvent> events, IReadOnlyList<ErrorDetail> errors)
        => new(true, null, events, errors);
}
