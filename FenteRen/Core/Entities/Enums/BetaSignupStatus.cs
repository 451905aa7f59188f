namespace FenteRen.Core.Entities.Enums;

/// <summary>
/// Lifecycle of a beta signup invite token: invited, completed sign-up, or awaiting switch between the two.
/// </summary>
public enum BetaSignupStatus
{
    /// <summary>Initial state when an invite email is queued.</summary>
    Invited = 0,

    /// <summary>Recipient completed sign-up via the registration form.</summary>
    SignedUp = 1,

    /// <summary>
    /// Explicit numbers keep stored status values stable if members are added or reordered.
    /// </summary>
    WaitingOnSwitch = 2
}
