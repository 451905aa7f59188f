/*
 * Holds one verification record's identity, contact, document, review and status values in private
 * fields behind get/set method pairs, with Reference as the only C# property. No method computes,
 * validates or cross-checks anything: each setter stores its argument unchanged and each getter
 * returns it. Only the creation time gets a value at construction, from the UTC clock. Every other
 * field starts at its type default: null, false, zero, or the enum's zero value for the outcome.
 * The class is not sealed, but its fields are private, so derived types must also go through these
 * accessors.
 */
using Abstractions;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public class VerificationRecord
{
    /// <summary>
    /// Starts at zero and is never incremented here; SetAttempts accepts any int, negative values
    /// included.
    /// </summary>
    private int _attempts;
    private string? _reference;
    private string? _fullName;
    /// <summary>
    /// Holds a reference to the account, null until set; setting it changes nothing on the account
    /// object itself.
    /// </summary>
    private UserAccount? _member;
    private string? _email;
    private string? _phone;
    private string? _address;
    /// <summary>
    /// Verified, approved, flagged, blocked, reviewed and archived are separate booleans, and the
    /// outcome is a separate enum. No code here keeps them in agreement, so callers must set each
    /// one they rely on.
    /// </summary>
    private bool _isVerified;
    /// <summary>
    /// Age is stored on its own and is not derived from the birth date; setting one leaves the
    /// other unchanged.
    /// </summary>
    private int? _age;
    private string? _city;
    private string? _region;
    private string? _country;
    private string? _postalCode;
    private DateOnly? _birthDate;
    private string? _documentNumber;
    private string? _documentType;
    private string? _issuingAuthority;
    private string? _nationality;
    private string? _occupation;
    private string? _employer;
    /// <summary>
    /// Tax and bank values are plain strings with no format check; the getters return exactly what
    /// was set.
    /// </summary>
    private string? _taxId;
    private string? _bankAccount;
    /// <summary>
    /// Both dates may be null, and nothing checks that the issue date comes before the expiry date.
    /// </summary>
    private DateOnly? _issueDate;
    private DateOnly? _expiryDate;
    private bool _isApproved;
    private string? _notes;
    /// <summary>
    /// Each confirmation flag starts false and is independent of the matching contact value, so a
    /// flag can be true while Email, Phone or Address is null.
    /// </summary>
    private bool _isEmailConfirmed;
    private bool _isPhoneConfirmed;
    private bool _isAddressConfirmed;
    /// <summary>
    /// No range is enforced on the score. Confidence is a separate nullable double, and neither
    /// value is computed from the other or from the confirmation flags.
    /// </summary>
    private int _score;
    private bool _isFlagged;
    private bool _isBlocked;
    private double? _confidence;
    private bool _isManual;
    private bool _isReviewed;
    private bool _isArchived;
    private VerificationOutcome _outcome;
    private string? _reviewerNote;
    private string? _rejectionReason;
    private string? _reviewerName;
    /// <summary>
    /// Null at construction; setting IsReviewed or the reviewer name does not stamp this time, so
    /// it has to be set separately.
    /// </summary>
    private DateTime? _reviewedAt;
    private string? _remarks;
    /// <summary>
    /// Set from DateTime.UtcNow on each construction, so its Kind starts as Utc.
    /// </summary>
    private DateTime _createdAt = DateTime.UtcNow;

    public int GetAttempts()
    {
        return _attempts;
    }

    public void SetAttempts(int value)
    {
        _attempts = value;
    }

    /// <summary>
    /// Exposed as a property, unlike the other members, so it supports property syntax; it starts
    /// null and accepts null.
    /// </summary>
    public string? Reference
    {
        get { return _reference; }
        set { _reference = value; }
    }

    public string? GetFullName()
    {
        return _fullName;
    }

    public void SetFullName(string? value)
    {
        _fullName = value;
    }

    public UserAccount? GetMember()
    {
        return _member;
    }

    public void SetMember(UserAccount? value)
    {
        _member = value;
    }

    public string? GetEmail()
    {
        return _email;
    }

    public void SetEmail(string? value)
    {
        _email = value;
    }

    public string? GetPhone()
    {
        return _phone;
    }

    public void SetPhone(string? value)
    {
        _phone = value;
    }

    public string? GetAddress()
    {
        return _address;
    }

    public void SetAddress(string? value)
    {
        _address = value;
    }

    public bool GetIsVerified()
    {
        return _isVerified;
    }

    public void SetIsVerified(bool value)
    {
        _isVerified = value;
    }

    public int? GetAge()
    {
        return _age;
    }

    public void SetAge(int? value)
    {
        _age = value;
    }

    public string? GetCity()
    {
        return _city;
    }

    public void SetCity(string? value)
    {
        _city = value;
    }

    public string? GetRegion()
    {
        return _region;
    }

    public void SetRegion(string? value)
    {
        _region = value;
    }

    public string? GetCountry()
    {
        return _country;
    }

    public void SetCountry(string? value)
    {
        _country = value;
    }

    public string? GetPostalCode()
    {
        return _postalCode;
    }

    public void SetPostalCode(string? value)
    {
        _postalCode = value;
    }

    public DateOnly? GetBirthDate()
    {
        return _birthDate;
    }

    public void SetBirthDate(DateOnly? value)
    {
        _birthDate = value;
    }

    public string? GetDocumentNumber()
    {
        return _documentNumber;
    }

    public void SetDocumentNumber(string? value)
    {
        _documentNumber = value;
    }

    public string? GetDocumentType()
    {
        return _documentType;
    }

    public void SetDocumentType(string? value)
    {
        _documentType = value;
    }

    public string? GetIssuingAuthority()
    {
        return _issuingAuthority;
    }

    public void SetIssuingAuthority(string? value)
    {
        _issuingAuthority = value;
    }

    public string? GetNationality()
    {
        return _nationality;
    }

    public void SetNationality(string? value)
    {
        _nationality = value;
    }

    public string? GetOccupation()
    {
        return _occupation;
    }

    public void SetOccupation(string? value)
    {
        _occupation = value;
    }

    public string? GetEmployer()
    {
        return _employer;
    }

    public void SetEmployer(string? value)
    {
        _employer = value;
    }

    public string? GetTaxId()
    {
        return _taxId;
    }

    public void SetTaxId(string? value)
    {
        _taxId = value;
    }

    public string? GetBankAccount()
    {
        return _bankAccount;
    }

    public void SetBankAccount(string? value)
    {
        _bankAccount = value;
    }

    public DateOnly? GetIssueDate()
    {
        return _issueDate;
    }

    public void SetIssueDate(DateOnly? value)
    {
        _issueDate = value;
    }

    public DateOnly? GetExpiryDate()
    {
        return _expiryDate;
    }

    public void SetExpiryDate(DateOnly? value)
    {
        _expiryDate = value;
    }

    public bool GetIsApproved()
    {
        return _isApproved;
    }

    public void SetIsApproved(bool value)
    {
        _isApproved = value;
    }

    public string? GetNotes()
    {
        return _notes;
    }

    public void SetNotes(string? value)
    {
        _notes = value;
    }

    public bool GetIsEmailConfirmed()
    {
        return _isEmailConfirmed;
    }

    public void SetIsEmailConfirmed(bool value)
    {
        _isEmailConfirmed = value;
    }

    public bool GetIsPhoneConfirmed()
    {
        return _isPhoneConfirmed;
    }

    public void SetIsPhoneConfirmed(bool value)
    {
        _isPhoneConfirmed = value;
    }

    public bool GetIsAddressConfirmed()
    {
        return _isAddressConfirmed;
    }

    public void SetIsAddressConfirmed(bool value)
    {
        _isAddressConfirmed = value;
    }

    public int GetScore()
    {
        return _score;
    }

    public void SetScore(int value)
    {
        _score = value;
    }

    public bool GetIsFlagged()
    {
        return _isFlagged;
    }

    public void SetIsFlagged(bool value)
    {
        _isFlagged = value;
    }

    public bool GetIsBlocked()
    {
        return _isBlocked;
    }

    public void SetIsBlocked(bool value)
    {
        _isBlocked = value;
    }

    public double? GetConfidence()
    {
        return _confidence;
    }

    public void SetConfidence(double? value)
    {
        _confidence = value;
    }

    public bool GetIsManual()
    {
        return _isManual;
    }

    public void SetIsManual(bool value)
    {
        _isManual = value;
    }

    public bool GetIsReviewed()
    {
        return _isReviewed;
    }

    public void SetIsReviewed(bool value)
    {
        _isReviewed = value;
    }

    public bool GetIsArchived()
    {
        return _isArchived;
    }

    public void SetIsArchived(bool value)
    {
        _isArchived = value;
    }

    public VerificationOutcome GetOutcome()
    {
        return _outcome;
    }

    public void SetOutcome(VerificationOutcome value)
    {
        _outcome = value;
    }

    public string? GetReviewerNote()
    {
        return _reviewerNote;
    }

    public void SetReviewerNote(string? value)
    {
        _reviewerNote = value;
    }

    public string? GetRejectionReason()
    {
        return _rejectionReason;
    }

    public void SetRejectionReason(string? value)
    {
        _rejectionReason = value;
    }

    public string? GetReviewerName()
    {
        return _reviewerName;
    }

    public void SetReviewerName(string? value)
    {
        _reviewerName = value;
    }

    public DateTime? GetReviewedAt()
    {
        return _reviewedAt;
    }

    /// <summary>
    /// Stores the value as given, including null or a non-UTC DateTime, with no comparison against
    /// the creation time.
    /// </summary>
    public void SetReviewedAt(DateTime? value)
    {
        _reviewedAt = value;
    }

    public string? GetRemarks()
    {
        return _remarks;
    }

    public void SetRemarks(string? value)
    {
        _remarks = value;
    }

    public DateTime GetCreatedAt()
    {
        return _createdAt;
    }

    /// <summary>
    /// Overwrites the construction stamp with any value, including default(DateTime) or a
    /// local-time value, without converting it.
    /// </summary>
    public void SetCreatedAt(DateTime value)
    {
        _createdAt = value;
    }
}
