/*
 * Builds a provisional power score for a card from its metadata alone, with no play statistics.
 * ScoreCardStatic starts from a rarity baseline, adjusts it with keyword bonuses from a keyword
 * set built from the card's name, type line, oracle text and mana value, and applies cost and
 * color penalties. CountColoredManaSymbols supplies the colored-symbol count that the multicolor
 * penalty needs. The result fills a StaticCardScore whose power fields carry the baseline, whose
 * demand fields carry a rarity demand, and whose statistical fields are neutral 50 or zero.
 */
using App.ArticleScoring;
using FenteRen.Core.Models.Companion;

namespace Catalog.Export;

/// <summary>
/// Static card-power signal: a rarity baseline tuned by keyword bonuses, a high-cost penalty,
/// a multicolor commitment penalty and a colorless-artifact penalty, clamped to [1, 99].
/// </summary>
public static class CardScorer
{
    /// <summary>
    /// Rarity is matched by exact string equality. Any value that matches none of the three falls
    /// through to the common baseline of 45.
    /// </summary>
    private static double RarityBaseline(string rarity)
    {
        if (rarity == Resources.IdGenerator.RarityMythic()) return 78;
        if (rarity == Resources.IdGenerator.RarityRare()) return 70;
        if (rarity == Resources.IdGenerator.RarityUncommon()) return 55;
        return 45;
    }

    /// <summary>
    /// Demand uses the same rarity matching but a wider spread, from 85 down to 42. It feeds ATA
    /// demand, ALSA demand and pick urgency alike.
    /// </summary>
    private static double RarityDemand(string rarity)
    {
        if (rarity == Resources.IdGenerator.RarityMythic()) return 85;
        if (rarity == Resources.IdGenerator.RarityRare()) return 75;
        if (rarity == Resources.IdGenerator.RarityUncommon()) return 55;
        return 42;
    }

    /// <summary>
    /// Colorless cards get 100, and three or more colors all get 10; a negative count would also
    /// reach the default arm.
    /// </summary>
    public static double GetFlexibility(int colorCount) => colorCount switch
    {
        0 => 100.0,
        1 => 75.0,
        2 => 35.0,
        _ => 10.0
    };

    /// <summary>
    /// Static card-power baseline for draft selection and live composite scoring. Keyword
    /// bonuses and cost/color penalties tune the rarity baseline; everything else is rarity-anchored.
    /// </summary>
    public static FenteRen.Core.Models.Companion.StaticCardScore ScoreCardStatic(CardInfo meta)
    {
        double baseline = RarityBaseline(meta.Rarity);

        // Identity adjustments — pure keyword/abilities signal.
        var keywords = KeywordSetFactory.Create(meta.Name, meta.GetTypeLine(), meta.GetOracleText(), meta.GetManaValue());
        if (keywords.Has(FeatureFlags.Evasion)) baseline += 10.0;
        if (keywords.Has(FeatureFlags.CreatureType)) baseline += 8.0;
        if (keywords.Has(FeatureFlags.ProgressiveActivation)) baseline += 5.0;
        if (keywords.Has(FeatureFlags.ReactiveTriggering)) baseline += 5.0;
        if (keywords.Has(FeatureFlags.ActiveAbilityInstant)) baseline += 2.0;
        if (keywords.Has(FeatureFlags.ManaRamp)) baseline += 4.0;
        // Each mana point above five costs 4. For example, mana value 7 subtracts 8, so a
        // keywordless mythic drops from 78 to 70.
        if (meta.GetManaValue() > 5.0) baseline -= (meta.GetManaValue() - 5.0) * 4.0;
        // Multicolor penalty: 2+ colors with 3+ colored mana symbols in the cost.
        int coloredSymbols = CountColoredManaSymbols(meta.GetManaCost());
        // Both conditions must hold. A two-color card with only two colored symbols avoids the
        // penalty.
        if (meta.Colors.Length >= 2 && coloredSymbols >= 3) baseline -= 6.0;
        // Colorless artifact penalty.
        if (meta.IsArtifact() && meta.Colors.Length == 0) baseline -= 8.0;
        // Clamping comes after every adjustment. For example, a common at 45 with mana value 17
        // reaches -3 and is raised to 1.
        baseline = Math.Clamp(baseline, 1.0, 99.0);

        // Marked provisional with zero confidence, zero game counts and no percentile eligibility,
        // since nothing here comes from observed data.
        return new FenteRen.Core.Models.Companion.StaticCardScore
        {
            GrpId = meta.GrpId,
            CardName = meta.Name,
            ColorLetters = meta.Colors,
            ColorCount = meta.Colors.Length,
            AdjGih = 0.0,
            AdjGnd = 0.0,
            AdjIwd = 0.0,
            AdjPlayRate = 0.0,
            AdjAta = 0.0,
            AdjAlsa = 0.0,
            AdjOh = 0.0,
            AdjGd = 0.0,
            GihScore = baseline,
            IwdScore = 50.0,
            PlayRateScore = 50.0,
            AtaDemand = RarityDemand(meta.Rarity),
            AlsaDemand = RarityDemand(meta.Rarity),
            OhScore = 50.0,
            GdScore = 50.0,
            DataCardPower = baseline,
            PickUrgency = RarityDemand(meta.Rarity),
            Flexibility = GetFlexibility(meta.Colors.Length),
            PowerConfidence = 0.0,
            AiPriorScore = null,
            AiInfluenceWeight = 0.0,
            DisplayedCardPower = baseline,
            IsProvisional = true,
            GihGames = 0L,
            GndGames = 0L,
            PoolCount = 0L,
            SeenCount = 0L,
            EligibleForPercentile = false
        };
    }

    /// <summary>
    /// Count brace-delimited symbols in a cost string that contain a color letter.
    /// </summary>
    public static int CountColoredManaSymbols(string cost)
    {
        if (string.IsNullOrEmpty(cost)) return 0;
        int count = 0;
        // An opening brace resets colorlike, so an unclosed symbol followed by a new one is
        // discarded.
        int state = 0; // 0=outside, 1=inside braces
        bool colorlike = false;
        foreach (var ch in cost)
        {
            switch (ch)
            {
                case '{':
                    state = 1;
                    colorlike = false;
                    break;
                case '}':
                    // A closing brace counts at most one symbol however many color letters it
                    // held; a stray closing brace outside a symbol adds nothing.
                    if (state == 1 && colorlike) count++;
                    state = 0;
                    break;
                default:
                    // Letters outside braces are ignored, and upper-casing lets lowercase letters
                    // match.
                    if (state == 1 && Resources.IdGenerator.ColorOrder().Contains(char.ToUpperInvariant(ch)))
                    {
                        colorlike = true;
                    }
                    break;
            }
        }
        return count;
    }
}
