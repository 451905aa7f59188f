/*
 * Exercises the sideboard export. SideboardCalculator.BuildResult folds override rules into each
 * matchup plan in place, trims swaps to balance and lists the matchups left unbalanced.
 * DeckValidator.Validate grades price, matchup and swap data into an outcome with divergence and
 * adjustment logs. Assertions read the changed plans after the single BuildResult call.
 */
using Catalog.Export;
using FenteRen.Core.Entities.Enums;
using FenteRen.Core.Models.Sideboard;
using Reporting;
using Resources;
using Xunit;

namespace FenteRen.Tests.Export;

public class SideboardTests
{
    private static SideboardChange Card(string name, int quantity) => new() { CardName = name, Quantity = quantity };

    [Fact]
    public void BuildResult_applies_rules_balances_swaps_and_reports_unbalanced_matchups()
    {
        // This plan is balanced going in, with 3 cards in against 3 out, so any forced change has
        // to be evened out by trimming.
        var burn = new MatchupPlan
        {
            OpponentArchetype = "Aggro", OpponentDeckName = "Burn",
            CardsIn = [Card("Pyroblast", 2), Card("Duress", 1)], CardsOut = [Card("Thoughtseize", 2), Card("Opt", 1)]
        };
        var control = new MatchupPlan
        {
            OpponentArchetype = "Control", OpponentDeckName = "UW Control",
            UserCardsIn = [Card("Duress", 1)], UserCardsOut = [Card("Opt", 1)], CardsIn = [], CardsOut = []
        };
        // Matchup and card names match regardless of case: "BURN" hits the deck named Burn, not
        // its archetype, and "duress" hits Duress.
        SideboardOverrideRule[] rules =
        [
            new() { CardName = "Kor Firewalker", Action = SideboardOverrideAction.AlwaysIn, Quantity = 2, Note = "lifegain" },
            new() { CardName = "Duress", Action = SideboardOverrideAction.AlwaysIn, Quantity = 2 },
            // Replaces the general Duress rule against Burn only.
            new() { MatchupName = "BURN", CardName = "duress", Action = SideboardOverrideAction.NeverIn },
        ];

        // Burn ends balanced and is left out of Entries; Control is listed under its deck name,
        // not its archetype.
        SideboardResult result = SideboardCalculator.BuildResult(new SideboardGuideResponse { MatchupPlans = [burn, control] }, rules);

        // Burn: Kor Firewalker added, Duress removed, Pyroblast trimmed to 1 so 3 in match 3 out.
        Assert.Equal(["Pyroblast:1", "Kor Firewalker:2"], burn.CardsIn!.Select(c => $"{c.CardName}:{c.Quantity}"));
        Assert.Equal(3, burn.CardsOut!.Sum(c => c.Quantity));
        Assert.Equal("lifegain", burn.CardsIn![1].OverrideNote);
        // Control: only forced cards come in, so the user swaps stay 4 in against 1 out.
        Assert.Equal(new SideboardEntry("UW Control", 4, 1), Assert.Single(result.Entries));
        Assert.Equal(4, result.Total);

        // A null guide yields an empty result with Total 0 rather than an error.
        SideboardResult none = SideboardCalculator.BuildResult(null, rules);
        Assert.Equal(0, none.Total);
        Assert.Empty(none.Entries);

        // Normalizing trims, lowercases, drops the comma and hyphen, and collapses the run of
        // spaces to one.
        Assert.Equal("jace the mindsculptor", SideboardCalculator.NormalizeCardName("  Jace,   the Mind-Sculptor "));
        Assert.Equal(string.Empty, SideboardCalculator.NormalizeCardName(null));
    }

    [Fact]
    public void Validate_checks_prices_matchup_data_and_swaps()
    {
        // The cutoff is inclusive here: matchup data dated on it still counts as current, and a
        // score equal to its threshold passes.
        var cutoff = new DateOnly(2024, 5, 1);
        DeckValidationResult ok = DeckValidator.Validate(new DeckValidationInput
        {
            PricesUpdatedDateUtc = "2024-05-02", TitanBuylistPrice = "1.50", MtgPrice = "2.00",
            LatestMatchupsDateUtc = cutoff, MatchupScore = 0.5, MatchupScoreThreshold = 0.5,
            MaxAllowedSwaps = 3, AssignedSwapCount = 1,
            AlwaysAddOutCardNames = ["Opt", "Duress"], AlwaysAddInCardNames = ["Kor Firewalker"],
            NeverAddMatchupPairs = [new NeverAddMatchupPair("Duress", NotificationLevel.Warning, "2", NotificationLevel.Info, "0")]
        }, cutoff);

        Assert.Equal(VerificationOutcome.Verified, ok.VerificationOutcome);
        Assert.False(ok.MatchupDataIsExpired);
        Assert.Empty(ok.VerificationDivergenceLog);
        Assert.Equal(2, ok.ValidatedCardCount);
        // Adjustment lines follow the input lists: the out names joined by a separator, the in
        // names with a suffix, then the never-add pair with each level's OutcomeLabel text beside
        // its value.
        Assert.Equal(
        [
            AppConstants.VerificationAlwaysAddOutPrefix + "Opt" + AppConstants.VerificationCardNameSeparator + "Duress" + AppConstants.VerificationCardNameSuffix,
            AppConstants.VerificationAlwaysAddInPrefix + "Kor Firewalker" + IdGenerator.wfz(),
            "Duress" + IdGenerator.wga() + IdGenerator.wgi() + IdGenerator.wgb() + "2" + IdGenerator.wgc() + IdGenerator.wgj() + IdGenerator.wgb() + "0" + IdGenerator.wgd()
        ], ok.MetadataAdjustmentLog);

        // A whitespace-only Titan price counts as missing, and unset dates leave prices and
        // matchup data not current.
        DeckValidationResult bad = DeckValidator.Validate(new DeckValidationInput
        {
            TitanBuylistPrice = " ", MatchupScore = 0.2, MatchupScoreThreshold = 0.5, MaxAllowedSwaps = 3, AssignedSwapCount = 5
        }, cutoff);

        Assert.Equal(VerificationOutcome.Unverified, bad.VerificationOutcome);
        Assert.False(bad.PricesAreCurrent || bad.PricingContextIsCurrent || bad.MatchupDataIsCurrent);
        Assert.True(bad.SwapCapacityExhausted);
        Assert.Equal(0, bad.ValidatedCardCount);
        // Divergence entries come in a fixed order: timestamp, prices, a third check, then the
        // swap overrun with the count 5 spliced in.
        Assert.Equal(AppConstants.VerificationMissingPricesUpdatedTimestamp, bad.VerificationDivergenceLog[0]);
        Assert.Equal(AppConstants.VerificationMissingTitanAndMtgPrices, bad.VerificationDivergenceLog[1]);
        Assert.StartsWith(IdGenerator.wfq(), bad.VerificationDivergenceLog[2]);
        Assert.Equal(IdGenerator.wge() + "5" + IdGenerator.wgf() + IdGenerator.wgg(), bad.VerificationDivergenceLog[3]);

        // Each NotificationLevel maps to its own label, but in OutcomeDetail, Error and Warning
        // share one text.
        Assert.Equal(
            [IdGenerator.wgh(), IdGenerator.wgi(), IdGenerator.wgj(), IdGenerator.wgk()],
            new[] { NotificationLevel.Error, NotificationLevel.Warning, NotificationLevel.Info, NotificationLevel.Option0 }.Select(DeckValidator.OutcomeLabel));
        Assert.Equal(
            [IdGenerator.wgl(), IdGenerator.wgl(), IdGenerator.wgm(), IdGenerator.wgn()],
            new[] { NotificationLevel.Error, NotificationLevel.Warning, NotificationLevel.Info, NotificationLevel.Option0 }.Select(DeckValidator.OutcomeDetail));
    }
}
