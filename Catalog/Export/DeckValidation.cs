using FenteRen.Core.Entities.Enums;
using Reporting;

namespace Catalog.Export;

/// <summary>A deck's price, matchup and swap data, as DeckValidator checks it.</summary>
public sealed class DeckValidationInput
{
    public string? PricesUpdatedDateUtc { get; set; }
    public string? TitanBuylistPrice { get; set; }
    public string? MtgPrice { get; set; }
    public DateOnly? LatestMatchupsDateUtc { get; set; }
    public double? MatchupScore { get; set; }
    public double MatchupScoreThreshold { get; set; }
    public bool HasDefaultSwapCounts { get; set; }
    public IReadOnlyList<string> AlwaysAddOutCardNames { get; set; } = [];
    public IReadOnlyList<string> AlwaysAddInCardNames { get; set; } = [];
    public IReadOnlyList<NeverAddMatchupPair> NeverAddMatchupPairs { get; set; } = [];
    public int MaxAllowedSwaps { get; set; }
    public int AssignedSwapCount { get; set; }
}

/// <summary>What DeckValidator found: which data is current, the outcome, its logs and the swaps left.</summary>
public sealed class DeckValidationResult
{
    public bool PricesAreCurrent { get; set; }
    public bool PricingContextIsCurrent { get; set; }
    public bool MatchupDataIsCurrent { get; set; }
    public bool MatchupDataIsExpired { get; set; }
    public VerificationOutcome VerificationOutcome { get; set; }
    public IReadOnlyList<string> VerificationDivergenceLog { get; set; } = [];
    public IReadOnlyList<string> MetadataAdjustmentLog { get; set; } = [];
    public bool SwapCapacityExhausted { get; set; }
    public int ValidatedCardCount { get; set; }
}

/// <summary>A card whose level moved from one value to another, logged as a metadata adjustment.</summary>
public sealed record NeverAddMatchupPair(string Card, NotificationLevel FromLevel, string FromValue, NotificationLevel ToLevel, string ToValue);
