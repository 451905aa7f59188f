/*
 * Defines the result types for sideboard override runs and a validator that turns a deck's price,
 * matchup and swap data into a verification verdict. Validate runs its checks in a fixed order and
 * appends a divergence message for each failed check, so the log reads in check order. Override
 * card lists and pairs only feed a separate adjustment log. The verdict requires every check to
 * pass, and the swap capacity figures are derived from it. OutcomeLabel supplies the level names
 * in the adjustment messages.
 */
using FenteRen.Core.Entities.Enums;
using Reporting;
using Resources;

namespace Catalog.Export;

/// <summary>Result of applying sideboard override rules across the matchup plans of a guide.</summary>
public sealed class SideboardResult
{
    /// <summary>
    /// Sum of the per-plan applied-rule counts added by SideboardCalculator.BuildResult.
    /// </summary>
    public int Total { get; set; }
    /// <summary>
    /// At most one entry per plan, under its matchup label.
    /// </summary>
    public List<SideboardEntry> Entries { get; } = [];
}

/// <summary>A matchup whose cards in and out stay unbalanced after the override rules were applied.</summary>
public sealed record SideboardEntry(string Matchup, int AddedCount, int RemovedCount);

/// <summary>Checks a deck's price and matchup data and reports divergences, adjustments and the remaining swap capacity.</summary>
public static class DeckValidator
{
    public const double SecondsPerMinute = 60.0;

    /// <summary>Validates the input against <paramref name="cutoff" />: price timestamps and prices must be present, matchup data must not predate the cutoff and must reach its threshold, and default swap counts block verification.</summary>
    public static DeckValidationResult Validate(DeckValidationInput input, DateOnly cutoff)
    {
        // Divergences explain why verification fails. Adjustments only record override rules and
        // never affect the verdict.
        List<string> divergenceLog = new List<string>();
        List<string> adjustmentLog = new List<string>();

        bool hasPricesUpdated = !string.IsNullOrWhiteSpace(input.PricesUpdatedDateUtc);
        if (!hasPricesUpdated)
        {
            divergenceLog.Add(AppConstants.VerificationMissingPricesUpdatedTimestamp);
        }

        bool hasTitanPrice = !string.IsNullOrWhiteSpace(input.TitanBuylistPrice);
        bool hasMtgPrice = !string.IsNullOrWhiteSpace(input.MtgPrice);
        // A null date never counts as expired. A date equal to the cutoff is still current; only
        // strictly earlier dates expire.
        bool isMatchupDataExpired = input.LatestMatchupsDateUtc.HasValue && input.LatestMatchupsDateUtc.Value < cutoff;
        // Pricing context needs both prices and matchup data that has not expired.
        bool hasPricingContext = hasTitanPrice && hasMtgPrice && !isMatchupDataExpired;

        // At most one price message is logged: the combined one when both prices are missing,
        // otherwise the one naming the single missing price.
        if (!hasTitanPrice && !hasMtgPrice)
        {
            divergenceLog.Add(AppConstants.VerificationMissingTitanAndMtgPrices);
        }
        else if (!hasTitanPrice)
        {
            divergenceLog.Add(AppConstants.VerificationMissingTitanPrice);
        }
        else if (!hasMtgPrice)
        {
            divergenceLog.Add(AppConstants.VerificationMissingMtgPrice);
        }

        if (isMatchupDataExpired)
        {
            divergenceLog.Add(IdGenerator.wfn() + input.LatestMatchupsDateUtc!.Value.ToString(IdGenerator.wfo()) + AppConstants.VerificationCardNameSuffix);
        }

        bool hasRecentMatchupData;
        // A null score fails with its own message. A score equal to the threshold passes.
        if (input.MatchupScore is { } matchupScore)
        {
            hasRecentMatchupData = matchupScore >= input.MatchupScoreThreshold;
            if (!hasRecentMatchupData)
            {
                divergenceLog.Add(IdGenerator.wfq() + matchupScore.ToString(IdGenerator.wfr()) + IdGenerator.wfs() + IdGenerator.wft() + input.MatchupScoreThreshold.ToString(IdGenerator.wfr()) + IdGenerator.wfu());
            }
        }
        else
        {
            hasRecentMatchupData = false;
            divergenceLog.Add(IdGenerator.wfp());
        }

        bool hasDefaultSwapCounts = input.HasDefaultSwapCounts;
        if (hasDefaultSwapCounts)
        {
            divergenceLog.Add(AppConstants.VerificationDefaultSwapCounts);
        }

        IReadOnlyList<string> alwaysAddOutCardNames = input.AlwaysAddOutCardNames;
        // A null or empty list adds nothing. Otherwise all names are joined into a single
        // adjustment message.
        if (alwaysAddOutCardNames != null && alwaysAddOutCardNames.Count > 0)
        {
            adjustmentLog.Add(AppConstants.VerificationAlwaysAddOutPrefix + string.Join(AppConstants.VerificationCardNameSeparator, alwaysAddOutCardNames) + AppConstants.VerificationCardNameSuffix);
        }

        IReadOnlyList<string> alwaysAddInCardNames = input.AlwaysAddInCardNames;
        if (alwaysAddInCardNames != null && alwaysAddInCardNames.Count > 0)
        {
            adjustmentLog.Add(AppConstants.VerificationAlwaysAddInPrefix + string.Join(AppConstants.VerificationCardNameSeparator, alwaysAddInCardNames) + IdGenerator.wfz());
        }

        IReadOnlyList<NeverAddMatchupPair> neverAddMatchupPairs = input.NeverAddMatchupPairs;
        if (neverAddMatchupPairs != null && neverAddMatchupPairs.Count > 0)
        {
            // Adds one message per pair, naming the card, its from and to levels through
            // OutcomeLabel, and both values.
            foreach (NeverAddMatchupPair pair in neverAddMatchupPairs)
            {
                adjustmentLog.Add($"{pair.Card}{IdGenerator.wga()}{OutcomeLabel(pair.FromLevel)}{IdGenerator.wgb()}{pair.FromValue}{IdGenerator.wgc()}{OutcomeLabel(pair.ToLevel)}{IdGenerator.wgb()}{pair.ToValue}{IdGenerator.wgd()}");
            }
        }

        // Verified requires a prices timestamp, both prices with unexpired matchup data, a matchup
        // score at or above the threshold, and no default swap counts.
        bool isVerified = hasPricesUpdated && hasPricingContext && hasRecentMatchupData && !hasDefaultSwapCounts;
        // Floored at 0. For example, 5 allowed and 7 assigned gives 0, while 5 allowed and 2
        // assigned gives 3.
        int remainingSwaps = Math.Max(0, input.MaxAllowedSwaps - input.AssignedSwapCount);
        // Reported only for unverified decks whose assigned count has reached the maximum, so a
        // verified deck never gets this message.
        bool isSwapCapacityExhausted = !isVerified && input.AssignedSwapCount >= input.MaxAllowedSwaps;
        if (isSwapCapacityExhausted)
        {
            divergenceLog.Add(IdGenerator.wge() + input.AssignedSwapCount + IdGenerator.wgf() + IdGenerator.wgg());
        }

        // ValidatedCardCount carries the remaining swaps, or 0 when capacity is reported
        // exhausted.
        return new DeckValidationResult
        {
            PricesAreCurrent = hasPricesUpdated,
            PricingContextIsCurrent = hasPricingContext,
            MatchupDataIsCurrent = hasRecentMatchupData,
            MatchupDataIsExpired = isMatchupDataExpired,
            VerificationOutcome = isVerified ? VerificationOutcome.Verified : VerificationOutcome.Unverified,
            VerificationDivergenceLog = divergenceLog,
            MetadataAdjustmentLog = adjustmentLog,
            SwapCapacityExhausted = isSwapCapacityExhausted,
            ValidatedCardCount = isVerified ? remainingSwaps : (isSwapCapacityExhausted ? 0 : remainingSwaps)
        };
    }

    /// <summary>
    /// Error, Warning and Info each get their own label, and any other level gets a fallback label.
    /// </summary>
    public static string OutcomeLabel(NotificationLevel level)
    {
        return level switch
        {
            NotificationLevel.Error => IdGenerator.wgh(),
            NotificationLevel.Warning => IdGenerator.wgi(),
            NotificationLevel.Info => IdGenerator.wgj(),
            _ => IdGenerator.wgk()
        };
    }

    /// <summary>
    /// Warning and Error share one detail text, Info has its own, and any other level gets a
    /// fallback.
    /// </summary>
    public static string OutcomeDetail(NotificationLevel level)
    {
        return level switch
        {
            NotificationLevel.Info => IdGenerator.wgm(),
            NotificationLevel.Warning or NotificationLevel.Error => IdGenerator.wgl(),
            _ => IdGenerator.wgn()
        };
    }
}
