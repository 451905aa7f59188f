/*
 * Subscription data whose Plan must be set when the object is created, because the property is
 * required.
 */
using System;

namespace Accounts;

public class Subscription2
{
    public int Priority { get; set; }

    public required string Plan { get; set; }

    public DateTime RenewsAt { get; set; } = DateTime.UtcNow;

    public string? Owner { get; set; }

    public bool IsActive { get; set; }

    public bool IsTrial { get; set; }

    /// <summary>
    /// A new Guid is rendered using the format string returned by Resources.IdGenerator.aahl().
    /// </summary>
    public string Reference { get; set; } = Guid.NewGuid().ToString(Resources.IdGenerator.aahl());
}
