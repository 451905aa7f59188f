/*
 * Rewrites each matchup plan's card-in and card-out lists in place according to a player's
 * override rules, then reports a swap total and the matchups left unbalanced. BuildResult drives
 * the flow: for each plan, ResolveRules builds a rule map keyed by card name, ApplyRules runs it
 * over the user lists and then the generated lists, and Balance trims the larger side. Card names
 * are compared only after NormalizeCardName, so rule keys and list entries must go through the
 * same normalization. The lists inside the response are changed directly rather than copied.
 */
using System.Text.RegularExpressions;
using Accounts;
using FenteRen.Core.Entities.Enums;
using FenteRen.Core.Models.Sideboard;
using Resources;

namespace Catalog.Export;

/// <summary>Applies a player's sideboard override rules to the matchup plans of a guide and reports matchups whose swaps stay unbalanced.</summary>
public static class SideboardCalculator
{
    /// <summary>
    /// Built once and shared by every NormalizeCardName call. Its pattern comes from
    /// IdGenerator.wfe() and runs before the letter-and-digit filter.
    /// </summary>
    private static readonly Regex StripPattern = new Regex(IdGenerator.wfe(), RegexOptions.Compiled);

    /// <summary>Applies <paramref name="rules" /> to the user and generated swaps of every matchup plan, summing the applied overrides and listing matchups whose cards in and out differ.</summary>
    public static SideboardResult BuildResult(SideboardGuideResponse? response, IReadOnlyList<SideboardOverrideRule>? rules)
    {
        SideboardResult result = new SideboardResult();
        List<MatchupPlan>? plans = response?.MatchupPlans;
        // Missing plans or missing rules return an empty result with Total 0 and no entries, and
        // leave the response untouched.
        if (plans == null || plans.Count <= 0 || rules == null || rules.Count <= 0)
        {
            return result;
        }

        foreach (MatchupPlan plan in plans)
        {
            // A plan with no applicable rule is skipped entirely, so its lists are neither changed
            // nor balanced.
            Dictionary<string, SideboardOverrideRule> applicableRules = ResolveRules(rules, plan);
            if (applicableRules.Count == 0)
            {
                continue;
            }

            // User lists and generated lists are changed separately with the same rules. When
            // either list of a pair is null, that pair's totals are all zero.
            SideboardTotals userTotals = ApplyRules(plan.UserCardsIn, plan.UserCardsOut, applicableRules);
            SideboardTotals totals = ApplyRules(plan.CardsIn, plan.CardsOut, applicableRules);
            // Each plan adds its larger applied count once. For example, 2 rules applied to the
            // user swaps and 3 to the generated swaps add 3, not 5.
            result.Total += Math.Max(userTotals.SwapCount, totals.SwapCount);

            SideboardTotals? unbalanced = null;
            // The user swaps are checked first. An entry reports the user counts whenever those
            // differ, and reports the generated counts only when the user side is balanced.
            if (userTotals.AddedCount != userTotals.RemovedCount)
            {
                unbalanced = userTotals;
            }
            else if (totals.AddedCount != totals.RemovedCount)
            {
                unbalanced = totals;
            }

            if (unbalanced is { } entryTotals)
            {
                result.Entries.Add(new SideboardEntry(MatchupLabel(plan), entryTotals.AddedCount, entryTotals.RemovedCount));
            }
        }

        return result;
    }

    /// <summary>Lowercases and trims a card name, strips unwanted characters and collapses repeated spaces.</summary>
    public static string NormalizeCardName(string? name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return string.Empty;
        }

        // Only letters, digits and the plain space survive. Hyphens, tabs and punctuation are
        // removed without leaving a space, so words joined by them merge.
        string cleaned = new string(StripPattern.Replace(name.Trim(), string.Empty).ToLowerInvariant()
            .Where(ch => char.IsLetterOrDigit(ch) || ch == ' ')
            .ToArray());
        // Splitting on spaces and dropping empty pieces collapses runs of spaces, so 'sol  ring'
        // with two spaces rejoins as 'sol ring'.
        return string.Join(' ', cleaned.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>Rules keyed by normalized card name; general rules come first and rules for this opponent override them.</summary>
    private static Dictionary<string, SideboardOverrideRule> ResolveRules(IReadOnlyList<SideboardOverrideRule> rules, MatchupPlan plan)
    {
        // The opponent fields are normalized like card names, so a rule's matchup name can match
        // either field regardless of case or punctuation.
        string archetype = NormalizeCardName(plan.OpponentArchetype);
        string deckName = NormalizeCardName(plan.OpponentDeckName);
        Dictionary<string, SideboardOverrideRule> resolved = new Dictionary<string, SideboardOverrideRule>(StringComparer.Ordinal);

        // The first pass stores general rules. The second pass overwrites the same card keys with
        // rules for this opponent, so a matchup-specific rule wins. Within one pass, a later rule
        // for the same card replaces an earlier one.
        foreach (bool matchupSpecific in new[] { false, true })
        {
            foreach (SideboardOverrideRule rule in rules)
            {
                bool hasMatchup = !string.IsNullOrWhiteSpace(rule.MatchupName);
                if (hasMatchup != matchupSpecific)
                {
                    continue;
                }

                if (hasMatchup)
                {
                    string matchup = NormalizeCardName(rule.MatchupName);
                    // A matchup name made only of removed characters normalizes to empty. Such a
                    // rule is dropped rather than treated as general.
                    if (matchup.Length == 0)
                    {
                        continue;
                    }

                    bool matchesOpponent = (archetype.Length > 0 && matchup == archetype) || (deckName.Length > 0 && matchup == deckName);
                    if (!matchesOpponent)
                    {
                        continue;
                    }
                }

                string cardName = NormalizeCardName(rule.CardName);
                // Rules whose card name normalizes to empty are ignored.
                if (cardName.Length != 0)
                {
                    resolved[cardName] = rule;
                }
            }
        }

        return resolved;
    }

    /// <summary>
    /// Changes both lists in place. Returns the number of applied rules plus the quantities in and
    /// out, measured after balancing. AlwaysIn and AlwaysOut remove the card from the opposite list
    /// and force it into this one, and the forced name is then protected from trimming in Balance.
    /// </summary>
    private static SideboardTotals ApplyRules(List<SideboardChange>? cardsIn, List<SideboardChange>? cardsOut, Dictionary<string, SideboardOverrideRule> rules)
    {
        if (cardsIn == null || cardsOut == null)
        {
            return new SideboardTotals(0, 0, 0);
        }

        int applied = 0;
        HashSet<string> forcedNames = new HashSet<string>(StringComparer.Ordinal);
        foreach ((string cardName, SideboardOverrideRule rule) in rules)
        {
            switch (rule.Action)
            {
                case SideboardOverrideAction.NeverOut:
                    // NeverOut and NeverIn count as applied only when they actually removed at
                    // least one entry.
                    applied += RemoveCard(cardsOut, cardName) > 0 ? 1 : 0;
                    break;
                case SideboardOverrideAction.NeverIn:
                    applied += RemoveCard(cardsIn, cardName) > 0 ? 1 : 0;
                    break;
                case SideboardOverrideAction.AlwaysIn:
                    RemoveCard(cardsOut, cardName);
                    applied += SetOverride(cardsIn, rule, cardName);
                    forcedNames.Add(cardName);
                    break;
                case SideboardOverrideAction.AlwaysOut:
                    RemoveCard(cardsIn, cardName);
                    applied += SetOverride(cardsOut, rule, cardName);
                    forcedNames.Add(cardName);
                    break;
            }
        }

        Balance(cardsIn, cardsOut, forcedNames);
        return new SideboardTotals(applied, TotalQuantity(cardsIn), TotalQuantity(cardsOut));
    }

    private static int RemoveCard(List<SideboardChange> cards, string cardName)
    {
        // Compares each entry's normalized name with an already normalized key, so every entry
        // that differs only in case or punctuation is removed.
        return cards.RemoveAll(change => NormalizeCardName(change.CardName) == cardName);
    }

    private static int SetOverride(List<SideboardChange> cards, SideboardOverrideRule rule, string cardName)
    {
        // A rule quantity of zero or below is raised to 1, so a forced card appears at least once.
        int quantity = Math.Max(1, rule.Quantity);
        // Only the first matching entry is updated. A new entry keeps the rule's original,
        // unnormalized CardName.
        SideboardChange? existing = cards.FirstOrDefault(change => NormalizeCardName(change.CardName) == cardName);
        if (existing != null)
        {
            existing.Quantity = quantity;
            existing.UserOverride = true;
            existing.OverrideNote = rule.Note;
            return 1;
        }

        cards.Add(new SideboardChange
        {
            CardName = rule.CardName,
            Quantity = quantity,
            UserOverride = true,
            OverrideNote = rule.Note
        });
        return 1;
    }

    /// <summary>Drops empty entries, then trims the larger side from its last non-forced card until cards in and out match.</summary>
    private static void Balance(List<SideboardChange> cardsIn, List<SideboardChange> cardsOut, HashSet<string> forcedNames)
    {
        cardsIn.RemoveAll(change => change.Quantity <= 0);
        cardsOut.RemoveAll(change => change.Quantity <= 0);

        // Each pass lowers one side's total by one, so the combined total plus one bounds the
        // loop. For example, 4 in and 1 out allows 6 passes, but the loop stops after 3, when both
        // sides are 1.
        int remainingSteps = TotalQuantity(cardsIn) + TotalQuantity(cardsOut) + 1;
        while (TotalQuantity(cardsIn) != TotalQuantity(cardsOut) && remainingSteps-- > 0)
        {
            List<SideboardChange> larger = TotalQuantity(cardsIn) > TotalQuantity(cardsOut) ? cardsIn : cardsOut;
            // Entries are trimmed from the end of the list first. If every entry on the larger
            // side is forced, the loop stops and the lists stay unbalanced, which BuildResult then
            // reports as an entry.
            int index = larger.FindLastIndex(change => !forcedNames.Contains(NormalizeCardName(change.CardName)));
            if (index < 0)
            {
                break;
            }

            larger[index].Quantity--;
            if (larger[index].Quantity <= 0)
            {
                larger.RemoveAt(index);
            }
        }
    }

    private static int TotalQuantity(List<SideboardChange> cards)
    {
        return cards.Sum(change => change.Quantity);
    }

    private static string MatchupLabel(MatchupPlan plan)
    {
        if (!string.IsNullOrWhiteSpace(plan.OpponentDeckName))
        {
            return plan.OpponentDeckName;
        }

        // The deck name is preferred over the archetype. When both are blank, the label comes from
        // IdGenerator.wfd().
        return string.IsNullOrWhiteSpace(plan.OpponentArchetype) ? IdGenerator.wfd() : plan.OpponentArchetype;
    }

    /// <summary>
    /// SwapCount counts applied rules, not cards. AddedCount and RemovedCount are summed
    /// quantities.
    /// </summary>
    private readonly record struct SideboardTotals(int SwapCount, int AddedCount, int RemovedCount);
}
