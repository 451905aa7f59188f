using FenteRen.Core.Entities.Enums;

namespace FenteRen.Core.Models.Companion;

/// <summary>
/// Snapshot of "what is happening in MTGA/MTGO right now" as far as the local
/// FenteRen companion app can determine.
/// </summary>
public sealed record CompanionPresence
{
    public bool         MtgaRunning      { get; init; }
    public string?      MtgaAccount      { get; init; }
    public bool         MtgoRunning      { get; init; }
    public string?      MtgoAccount      { get; init; }
    public GamePlatform ActivePlatform   { get; init; }
    public string?      CurrentDeckName  { get; init; }
    public string?      CurrentEvent     { get; init; }
    public string?      LiveMatchState   { get; init; }
    public bool         AutoStartEnabled { get; init; }
    public string?      AppVersion       { get; init; }
    /// <summary>
    /// Left unset, this is DateTime.MinValue; nothing enforces UTC.
    /// </summary>
    public DateTime     UpdatedAtUtc     { get; init; }
}

/// <summary>
/// Positional record: callers bind by order, so reordering the six double parameters would silently
/// swap values with no compile error.
/// </summary>
public sealed record RateLineDto(
    string Label,
    int    Wins,
    int    Losses,
    int    N,
    double RawRate,
    double WilsonLow,
    double WilsonHigh,
    double ShrunkMean,
    double CredibleLow,
    double CredibleHigh);

/// <summary>
/// Every parameter has a default, so new StatsFilter() is valid; append new ones at the end so
/// existing positional calls keep their meaning.
/// </summary>
public sealed record StatsFilter(
    GamePlatform? Platform         = null,
    MtgFormat?    Format           = null,
    StatsCategory Category         = StatsCategory.All,
    string?       Deck             = null,
    // ---- Extensions used by named views (drill-down URLs) -------
    int?          UserEventId      = null,
    string?       LimitedType      = null,
    string?       Colors           = null,
    string?       OpponentArchetype = null);

/// <summary>
/// What the UI's "Reset Stats" button shows. Computed from the LAST ResetCreated
/// Event (if any) plus the configured cooldown.
/// </summary>
public sealed record StatsResetInfoDto(
    bool      CanReset,
    DateTime? LastResetAtUtc,
    DateTime? NextAllowedUtc);
