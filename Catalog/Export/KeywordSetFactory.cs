using System.Text.RegularExpressions;

namespace Catalog.Export;

/// <summary>
/// The ability flags found on one card; <see cref="Has"/> asks for one of them.
/// </summary>
public sealed class KeywordSet
{
    private readonly FeatureFlags flags;

    internal KeywordSet(FeatureFlags flags) => this.flags = flags;

    public bool Has(FeatureFlags flag) => (flags & flag) == flag;
}

/// <summary>
/// Reads a card's abilities from its type line and rules text, case-insensitively. The card's own
/// name is taken out of the text first, so a name never reads as a keyword. Evasion: flying,
/// menace or "can't be blocked". CreatureType: a creature type line. ProgressiveActivation: an
/// activated ability, a braced cost followed by a colon ("{T}:"). ReactiveTriggering: a "when" or
/// "whenever" trigger. ActiveAbilityInstant: an instant, or flash. ManaRamp: text that adds mana
/// ("Add {G}") on a card that costs mana, so lands, at mana value 0, are not ramp.
/// </summary>
public static class KeywordSetFactory
{
    public static KeywordSet Create(string name, string typeLine, string oracle, double manaValue)
    {
        string text = string.IsNullOrEmpty(name) ? oracle : oracle.Replace(name, "", StringComparison.OrdinalIgnoreCase);
        FeatureFlags flags = FeatureFlags.None;
        if (Regex.IsMatch(text, @"\b(flying|menace)\b|can't be blocked", RegexOptions.IgnoreCase)) flags |= FeatureFlags.Evasion;
        if (Regex.IsMatch(typeLine, @"\bcreature\b", RegexOptions.IgnoreCase)) flags |= FeatureFlags.CreatureType;
        if (text.Contains("}:")) flags |= FeatureFlags.ProgressiveActivation;
        if (Regex.IsMatch(text, @"\bwhen(ever)?\b", RegexOptions.IgnoreCase)) flags |= FeatureFlags.ReactiveTriggering;
        if (Regex.IsMatch(typeLine, @"\binstant\b", RegexOptions.IgnoreCase) || Regex.IsMatch(text, @"\bflash\b", RegexOptions.IgnoreCase))
            flags |= FeatureFlags.ActiveAbilityInstant;
        if (manaValue > 0 && text.Contains("add {", StringComparison.OrdinalIgnoreCase)) flags |= FeatureFlags.ManaRamp;
        return new KeywordSet(flags);
    }
}
