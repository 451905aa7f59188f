/*
 * Holds one ledger entry's values in private fields behind plain get/set method pairs, with Code
 * as the only C# property. No method reads another field or checks its input, so each setter
 * stores exactly what it is given. Only two fields get values at construction: Code from
 * Resources.IdGenerator.NewId() and the creation time from the UTC clock.
 */
using Abstractions;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public sealed class CreditLedgerEntry
{
    private int _quantity;
    /// <summary>
    /// Field initializers run on every construction, so each new entry calls NewId once; assigning
    /// Code later, null included, replaces that value.
    /// </summary>
    private string? _code = Resources.IdGenerator.NewId();
    private decimal _amount;
    private CreditReason _reason;
    private int? _relatedId;
    private string? _note;
    /// <summary>
    /// Applied and reversed are independent flags; nothing here stops both being true or ties
    /// either one to the amount.
    /// </summary>
    private bool _isApplied;
    private bool _isReversed;
    /// <summary>
    /// DateTime.UtcNow gives a Utc Kind at construction, but SetCreatedAt stores any DateTime
    /// unchanged without converting its Kind.
    /// </summary>
    private DateTime _createdAt = DateTime.UtcNow;
    /// <summary>
    /// Related objects are stored as given and may be null; nothing here keeps the account and the
    /// batch consistent with each other.
    /// </summary>
    private UserAccount? _account;
    private TransactionBatch? _batch;

    public int GetQuantity()
    {
        return _quantity;
    }

    public void SetQuantity(int value)
    {
        _quantity = value;
    }

    public string? Code
    {
        get { return _code; }
        set { _code = value; }
    }

    public decimal GetAmount()
    {
        return _amount;
    }

    public void SetAmount(decimal value)
    {
        _amount = value;
    }

    public CreditReason GetReason()
    {
        return _reason;
    }

    public void SetReason(CreditReason value)
    {
        _reason = value;
    }

    public int? GetRelatedId()
    {
        return _relatedId;
    }

    public void SetRelatedId(int? value)
    {
        _relatedId = value;
    }

    public string? GetNote()
    {
        return _note;
    }

    public void SetNote(string? value)
    {
        _note = value;
    }

    public bool GetIsApplied()
    {
        return _isApplied;
    }

    public void SetIsApplied(bool value)
    {
        _isApplied = value;
    }

    public bool GetIsReversed()
    {
        return _isReversed;
    }

    public void SetIsReversed(bool value)
    {
        _isReversed = value;
    }

    public DateTime GetCreatedAt()
    {
        return _createdAt;
    }

    public void SetCreatedAt(DateTime value)
    {
        _createdAt = value;
    }

    public UserAccount? GetAccount()
    {
        return _account;
    }

    public void SetAccount(UserAccount? value)
    {
        _account = value;
    }

    public TransactionBatch? GetBatch()
    {
        return _batch;
    }

    public void SetBatch(TransactionBatch? value)
    {
        _batch = value;
    }
}
