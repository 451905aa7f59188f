/*
 * Audit entry whose Token and Hash defaults come from Resources.IdGenerator and whose CreatedAt is
 * stamped in UTC at construction.
 */
using System;

namespace Accounts;

public sealed class AuditRecord
{
    public int Revision { get; set; }

    public string Token { get; set; } = Resources.IdGenerator.wat();

    public string Hash { get; set; } = Resources.IdGenerator.aahq();

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Null means no expiry is recorded.
    /// </summary>
    public DateTime? ExpiresAt { get; set; }

    public string? Source { get; set; }

    public string? Target { get; set; }
}
