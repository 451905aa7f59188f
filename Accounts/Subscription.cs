/*
 * Records one account's paid subscription, with plan id, seat count, active flag, tier, token and
 * start time behind Get/Set methods, plus a nullable Reason property.
 */
using Resources;
using SubscriptionTier2 = FenteRen.Core.Entities.Enums.SubscriptionTier;

namespace Accounts;

/// <summary>
/// Paid subscription of an account.
/// </summary>
public sealed class Subscription
{
    private int _planId;
    private int _seats;
    /// <summary>
    /// Starts false, and _tier starts at its enum zero value, so a new instance is inactive until
    /// set.
    /// </summary>
    private bool _isActive;
    private SubscriptionTier2 _tier;
    /// <summary>
    /// Filled from IdGenerator.Generate() at construction, and _startedAt with the UTC time;
    /// SetToken replaces it.
    /// </summary>
    private string _token = IdGenerator.Generate();
    private DateTime _startedAt = DateTime.UtcNow;

    public int GetPlanId() => _planId;

    public void SetPlanId(int value) => _planId = value;

    public int GetSeats() => _seats;

    public void SetSeats(int value) => _seats = value;

    public string GetToken() => _token;

    public void SetToken(string value) => _token = value;

    public string? Reason { get; set; }

    public bool GetIsActive() => _isActive;

    public void SetIsActive(bool value) => _isActive = value;

    public DateTime GetStartedAt() => _startedAt;

    public void SetStartedAt(DateTime value) => _startedAt = value;

    public SubscriptionTier2 GetTier() => _tier;

    public void SetTier(SubscriptionTier2 value) => _tier = value;
}
