/*
 * Tracks one outgoing email: its content, recipient, send attempts and delivery status. Two
 * derived flags read that status.
 */
using Abstractions;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public class EmailMessage
{
    public int Attempts { get; set; }
    public string? Subject { get; set; }
    public string? Body { get; set; }
    public EmailType Kind { get; set; }
    public string? Recipient { get; set; }
    public System.DateTime CreatedAt { get; set; } = System.DateTime.UtcNow;
    public System.DateTime? SentAt { get; set; }
    /// <summary>
    /// Messages start as Pending.
    /// </summary>
    public EmailSendStatus Status { get; set; } = EmailSendStatus.Pending;
    public string? ErrorMessage { get; set; }
    public string? Token { get; set; }
    public UserAccount? Contact { get; set; }

    public bool IsSent => Status == EmailSendStatus.Sent;

    /// <summary>
    /// Only these three failure or suppression states count as final, and Sent is excluded, so
    /// callers check IsSent separately.
    /// </summary>
    public bool IsFinalState =>
        Status is EmailSendStatus.PermanentFailure or EmailSendStatus.RetryExhausted or EmailSendStatus.Suppressed;
}
