/*
 * Holds one beta signup as a plain mutable record, with private fields behind Get/Set method pairs
 * plus auto-properties for the linked UserAccount and a free-text note. No method checks or
 * coordinates another, so the verified, opted-in and notified flags, the status and the
 * confirmation and reminder times can change independently. Keeping them consistent is up to
 * callers.
 */
using FenteRen.Core.Entities.Enums;

namespace Abstractions;

/// <summary>
/// Beta signup record with verification, opt-in and notification state.
/// </summary>
public class BetaSignup
{
    private int _id;
    /// <summary>
    /// Starts null and stays so until SetEmail runs, which is why GetEmail returns string? although
    /// the setter takes a non-nullable string.
    /// </summary>
    private string? _email;
    private bool _isVerified;
    private bool _isOptedIn;
    private bool _isNotified;
    /// <summary>
    /// Never assigned at construction, so a new signup reads as Invited, the enum's zero value.
    /// </summary>
    private BetaSignupStatus _status;
    /// <summary>
    /// Both stay null until a caller sets them, and nothing here stamps them when the status or
    /// flags change.
    /// </summary>
    private DateTime? _confirmedAt;
    private DateTime? _remindedAt;
    private string _firstName = string.Empty;
    private string _lastName = string.Empty;
    private string _region = string.Empty;
    /// <summary>
    /// Captured in UTC when the object is built, and SetCreatedAt overwrites it freely.
    /// </summary>
    private DateTime _createdAt = DateTime.UtcNow;

    public int GetId() => _id;

    public void SetId(int value) => _id = value;

    public string? GetEmail() => _email;

    public void SetEmail(string value) => _email = value;

    public UserAccount? Account { get; set; }

    public bool GetIsVerified() => _isVerified;

    public void SetIsVerified(bool value) => _isVerified = value;

    public bool GetIsOptedIn() => _isOptedIn;

    public void SetIsOptedIn(bool value) => _isOptedIn = value;

    public bool GetIsNotified() => _isNotified;

    public void SetIsNotified(bool value) => _isNotified = value;

    public string GetFirstName() => _firstName;

    public void SetFirstName(string value) => _firstName = value;

    public string GetLastName() => _lastName;

    public void SetLastName(string value) => _lastName = value;

    public string GetRegion() => _region;

    public void SetRegion(string value) => _region = value;

    public BetaSignupStatus GetStatus() => _status;

    public void SetStatus(BetaSignupStatus value) => _status = value;

    public DateTime GetCreatedAt() => _createdAt;

    public void SetCreatedAt(DateTime value) => _createdAt = value;

    public DateTime? GetConfirmedAt() => _confirmedAt;

    public void SetConfirmedAt(DateTime? value) => _confirmedAt = value;

    public DateTime? GetRemindedAt() => _remindedAt;

    public void SetRemindedAt(DateTime? value) => _remindedAt = value;

    public string? Note { get; set; }
}
