/*
 * Checks a parsed deck list against per-format construction rules and returns a LegalityReport
 * that holds issues and a per-card flag map. CheckLegality drops filtered-out entries, resolves
 * facts through the caller's delegate, then runs the size, sideboard, commander, copy-limit,
 * card-status and colour-identity checks in that order, using the FormatRule looked up for the
 * format. The steps share a case-insensitive fact map and the flag dictionary, which each step
 * writes to through the local AddFlag. Formats without a rule stop after the missing-facts
 * warning.
 */
using Abstractions;
using Accounts;
using App.Cards;
using FenteRen.Core.Entities.Enums;
using IdGenerator = Resources.IdGenerator;

namespace Catalog.Export;

/// <summary>
/// Pure validation logic: given a deck list, per-card facts and a target
/// format, returns the issues preventing legal play together with status
/// flags for each card. Stateless and I/O-free so it can be unit-tested with
/// fixture data.
/// </summary>
public static class DeckLegalityChecker
{
    /// <summary>
    /// Constructed-style rule: at least 60 main-deck cards, a sideboard of up to 15, four copies
    /// per name, and no commander.
    /// </summary>
    private static readonly FormatRule Normal60 = new(
        MinimumDeckSize: 60, ExactDeckSize: null, MaxSideboardSize: 15,
        MaxCopies: 4, IsSingleton: false, RequiresCommander: false);

    /// <summary>
    /// Commander-style rule: exactly 100 cards with commanders counted, no sideboard, and one copy
    /// per name. IsSingleton also turns on the commander-zone and colour-identity checks.
    /// </summary>
    private static readonly FormatRule Singleton100 = new(
        MinimumDeckSize: null, ExactDeckSize: 100, MaxSideboardSize: 0,
        MaxCopies: 1, IsSingleton: true, RequiresCommander: true);

    /// <summary>
    /// Per-format legality rules. Formats missing from this table are only
    /// checked for missing card facts.
    /// </summary>
    private static readonly Dictionary<MtgFormat, FormatRule> FormatRulesByType = new()
    {
        [MtgFormat.Standard]      = Normal60,
        [MtgFormat.Pioneer]       = Normal60,
        [MtgFormat.Modern]        = Normal60,
        [MtgFormat.Legacy]        = Normal60,
        [MtgFormat.Vintage]       = Normal60,
        [MtgFormat.Pauper]        = Normal60,
        [MtgFormat.Historic]      = Normal60,
        [MtgFormat.Explorer]      = Normal60,
        [MtgFormat.Timeless]      = Normal60,
        [MtgFormat.Alchemy]       = Normal60,
        [MtgFormat.Premodern]     = Normal60,
        [MtgFormat.Commander]     = Singleton100,
        [MtgFormat.DuelCommander] = Singleton100,
        [MtgFormat.Cedh]          = Singleton100,
        [MtgFormat.Limited]       = new FormatRule(
            MinimumDeckSize: 40, ExactDeckSize: null, MaxSideboardSize: null,
            MaxCopies: int.MaxValue, IsSingleton: false, RequiresCommander: false),
    };

    /// <summary>
    /// Matches the same three formats that the rule table maps to Singleton100.
    /// </summary>
    public static bool IsCommanderFormat(MtgFormat format)
    {
        return format is MtgFormat.Commander or MtgFormat.DuelCommander or MtgFormat.Cedh;
    }

    /// <summary>
    /// Validates the deck against the legality rules of <paramref name="format"/>.
    /// </summary>
    /// <param name="format">Target format to validate against.</param>
    /// <param name="items">Deck list as parsed (card name + quantity + zone).</param>
    /// <param name="facts">Caller-supplied delegate that returns the resolved
    /// facts for a card name, or null when facts can't be resolved.</param>
    /// <param name="legality">Callback that returns the legality status of a
    /// card in a format.</param>
    public static LegalityReport CheckLegality(
        MtgFormat format,
        IReadOnlyList<CardEntry> items,
        Func<string, TypeLineInfo?> facts,
        Func<string, MtgFormat, CardLegalityStatus> legality)
    {
        var issues = new List<LegalityIssue>();
        // Keys ignore case, so entries that differ only in letter case share one combined flag
        // value.
        var cardIssues = new Dictionary<string, CardStatusFlags>(StringComparer.OrdinalIgnoreCase);

        // Keeps entries that DeckZones.IsNotMaybe accepts and whose Count is positive. Every later
        // check, including missing facts, sees only this filtered list.
        var deckItems = items.Where(i => DeckZones.IsNotMaybe(i.Zone) && i.Count > 0).ToList();
        var mainboardItems = deckItems.Where(i => DeckZones.IsMain(i.Zone)).ToList();
        var sideboardItems = deckItems.Where(i => DeckZones.IsSideboard(i.Zone)).ToList();
        var commanderItems = deckItems.Where(i => DeckZones.IsCommanderZone(i.Zone)).ToList();

        // rules stays null for formats absent from the table, and the early return below relies on
        // that.
        FormatRulesByType.TryGetValue(format, out var rules);

        var factByName = new Dictionary<string, TypeLineInfo>(StringComparer.OrdinalIgnoreCase);
        foreach (var item in deckItems)
        {
            // The delegate is called once per entry, so a name listed in several zones is resolved
            // more than once. A null result flags the name instead of storing it.
            var fact = facts(item.Name);
            if (fact is null)
            {
                AddFlag(item.Name, CardStatusFlags.MissingFacts);
            }
            else
            {
                factByName[item.Name] = fact;
            }
        }

        // Counts distinct names, ignoring case, that never resolved; an unresolved name in both
        // main and sideboard counts once.
        var missingFactsCount = deckItems
            .Select(i => i.Name)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Count(n => !factByName.ContainsKey(n));
        if (missingFactsCount > 0)
        {
            issues.Add(new LegalityIssue(
                IssueSeverity.Warning,
                IdGenerator.wdj(),
                $"{missingFactsCount}{IdGenerator.wdk()}{(missingFactsCount == 1 ? IdGenerator.wat() : IdGenerator.wdl())}{IdGenerator.wdm()}"));
        }

        // Without a rule, the missing-facts warning is the only issue that can be reported.
        if (rules is null)
        {
            return new LegalityReport(issues, cardIssues);
        }

        var mainQty = mainboardItems.Sum(i => i.Count);
        var sideQty = sideboardItems.Sum(i => i.Count);
        var commanderQty = commanderItems.Sum(i => i.Count);

        // Deck size: exact total (main deck plus commanders) or a minimum main deck size.
        if (rules.ExactDeckSize is int exact)
        {
            // Sideboard cards are not part of the total. With an exact size of 100, 99 main plus 1
            // commander passes, and so does 98 plus 2, while 98 plus 1 reports 99.
            var totalQty = mainQty + commanderQty;
            if (totalQty != exact)
            {
                issues.Add(new LegalityIssue(
                    IssueSeverity.Error,
                    IdGenerator.wdn(),
                    $"{IdGenerator.wdo()}{totalQty}{IdGenerator.wdp()}{(commanderQty == 1 ? IdGenerator.wat() : IdGenerator.wdl())}{IdGenerator.wdq()}{format}{IdGenerator.wdr()}{exact}{IdGenerator.wds()}"));
            }
        }
        else if (rules.MinimumDeckSize is int min && mainQty < min)
        {
            // MinimumDeckSize is consulted only when no exact size is set, and it counts main-deck
            // cards alone; a Limited deck with 39 main cards fails against 40.
            issues.Add(new LegalityIssue(
                IssueSeverity.Error,
                IdGenerator.wdn(),
                $"{IdGenerator.wdt()}{mainQty}{IdGenerator.wdu()}{min}{IdGenerator.wds()}"));
        }

        // Sideboard count
        if (rules.MaxSideboardSize is int sidesMax && sideQty > sidesMax)
        {
            // A null MaxSideboardSize, as in Limited, skips this check. Commander formats allow 0,
            // so any sideboard card there yields a warning rather than an error.
            issues.Add(!rules.RequiresCommander
                ? new LegalityIssue(
                    IssueSeverity.Error,
                    IdGenerator.wdv(),
                    $"{IdGenerator.wdw()}{sideQty}{IdGenerator.wdx()}{sidesMax}{IdGenerator.wds()}")
                : new LegalityIssue(
                    IssueSeverity.Warning,
                    IdGenerator.wdv(),
                    $"{format}{IdGenerator.wdy()}{sideQty}{IdGenerator.wdz()}"));
        }

        // Commander zone: number of commanders and the combined colour identity.
        byte commanderColors = 0;
        if (rules.IsSingleton)
        {
            // Quantities are expanded, so a single commander entry with Count 2 counts as two
            // commanders.
            var commanderNames = commanderItems.SelectMany(i => Enumerable.Repeat(i.Name, i.Count)).ToList();
            // One commander passes, two give a warning, and none or three or more give an error.
            switch (commanderNames.Count)
            {
                case 0:
                    issues.Add(new LegalityIssue(IssueSeverity.Error, IdGenerator.wea(), IdGenerator.web()));
                    break;
                case 2:
                    issues.Add(new LegalityIssue(IssueSeverity.Warning, IdGenerator.wec(), IdGenerator.wed()));
                    break;
                case 1:
                    break;
                default:
                    issues.Add(new LegalityIssue(
                        IssueSeverity.Error,
                        IdGenerator.wee(),
                        $"{commanderNames.Count}{IdGenerator.wef()}"));
                    break;
            }

            foreach (var item in commanderItems)
            {
                // Only commanders with resolved facts add colours. If none resolve,
                // commanderColors stays 0, and the colour check later treats any coloured card as
                // off-colour.
                if (factByName.TryGetValue(item.Name, out var commanderFact))
                {
                    commanderColors |= commanderFact.ColorBits;
                    // A commander whose facts are not legendary is flagged and warned about, but
                    // its colours still count.
                    if (!commanderFact.IsLegendary)
                    {
                        AddFlag(item.Name, CardStatusFlags.Disallowed);
                        issues.Add(new LegalityIssue(IssueSeverity.Warning, IdGenerator.weg(), item.Name + IdGenerator.weh()));
                    }
                }
            }
        }

        // Copy limits, counted across all zones.
        var copiesByName = deckItems
            .GroupBy(i => i.Name, StringComparer.OrdinalIgnoreCase)
            .Select(g => (Name: g.Key, Copies: g.Sum(i => i.Count)));
        // Counts are summed across every zone with case-insensitive names, so 3 main copies plus 2
        // sideboard copies of one name make 5.
        foreach (var (name, copies) in copiesByName)
        {
            factByName.TryGetValue(name, out var maybeFact);
            // Names whose facts report a basic land skip the copy limit entirely.
            if (maybeFact?.IsBasic == true) continue;

            // Names without facts skip the legality callback and fall back to the format's
            // MaxCopies.
            var status = maybeFact is null ? CardLegalityStatus.Legal : legality(name, format);
            // A card's CopyCap takes precedence. Only when it is null does a restricted card get
            // 1, and otherwise the format's MaxCopies applies. In Normal60, a legal card without a CopyCap
            // has a cap of 4, so 5 copies is an error.
            var copyCap = maybeFact?.CopyCap ?? (status == CardLegalityStatus.Restricted ? 1 : rules.MaxCopies);
            // int.MaxValue marks no limit, as in Limited, so such a cap never produces an error.
            if (copies > copyCap && copyCap != int.MaxValue)
            {
                AddFlag(name, CardStatusFlags.ExceedsCopyLimit);
                // The restricted wording is used only when the cap of 1 came from restricted
                // status, not from a CopyCap.
                var message = copyCap != 1 || status != CardLegalityStatus.Restricted
                    ? $"{copies}{IdGenerator.wej()}{name}{IdGenerator.wek()}{copyCap}{IdGenerator.wel()}"
                    : $"{name}{IdGenerator.wem()}{format}{IdGenerator.wen()}{copies}{IdGenerator.weo()}";
                issues.Add(new LegalityIssue(IssueSeverity.Error, IdGenerator.wei(), message));
            }
        }

        // Banned / not legal / restricted status per card.
        var bannedCount = 0;
        var notLegalCount = 0;
        // Only names with resolved facts are checked, and each distinct name counts once whatever
        // its quantity.
        foreach (var name in factByName.Keys)
        {
            // Legal and any other unlisted status add nothing. Restricted only adds a flag here,
            // because its one-copy cap was already applied in the copy-limit step.
            switch (legality(name, format))
            {
                case CardLegalityStatus.Banned:
                    AddFlag(name, CardStatusFlags.Banned);
                    bannedCount++;
                    break;
                case CardLegalityStatus.NotLegal:
                    AddFlag(name, CardStatusFlags.Restricted);
                    notLegalCount++;
                    break;
                case CardLegalityStatus.Restricted:
                    AddFlag(name, CardStatusFlags.Unplayable);
                    break;
            }
        }

        // A single issue carries the total count rather than one issue per banned card.
        if (bannedCount > 0)
        {
            issues.Add(new LegalityIssue(
                IssueSeverity.Error,
                IdGenerator.wep(),
                $"{bannedCount}{IdGenerator.weq()}{(bannedCount == 1 ? IdGenerator.wes() : IdGenerator.wer())}{IdGenerator.wet()}{format}{IdGenerator.wds()}"));
        }

        if (notLegalCount > 0)
        {
            issues.Add(new LegalityIssue(
                IssueSeverity.Error,
                IdGenerator.weu(),
                $"{notLegalCount}{IdGenerator.weq()}{(notLegalCount == 1 ? IdGenerator.wew() : IdGenerator.wev())}{IdGenerator.wex()}{format}{IdGenerator.wds()}"));
        }

        // Colour identity: every main deck and sideboard card must fit the commanders' colours.
        if (rules.IsSingleton && commanderItems.Count > 0)
        {
            var offColorNames = new List<string>();
            // Entries are walked rather than names, so a name in both main and sideboard is added
            // and counted twice.
            foreach (var item in mainboardItems.Concat(sideboardItems))
            {
                // ColorBits & ~commanderColors keeps the bits the commanders lack. For example,
                // commanders 0b011 and a card 0b110 leave 0b100, so the card is off-colour.
                if (factByName.TryGetValue(item.Name, out var fact) && (fact.ColorBits & ~commanderColors) != 0)
                {
                    AddFlag(item.Name, CardStatusFlags.MismatchedTotal);
                    offColorNames.Add(item.Name);
                }
            }

            if (offColorNames.Count > 0)
            {
                issues.Add(new LegalityIssue(
                    IssueSeverity.Error,
                    IdGenerator.wey(),
                    $"{offColorNames.Count}{IdGenerator.weq()}{(offColorNames.Count == 1 ? IdGenerator.wat() : IdGenerator.wdl())}{IdGenerator.wez()}"));
            }
        }

        return new LegalityReport(issues, cardIssues);

        void AddFlag(string cardName, CardStatusFlags flag)
        {
            // ORs the new flag into any existing value, so a card can carry several flags;
            // MissingFacts plus ExceedsCopyLimit gives 40.
            cardIssues[cardName] = (cardIssues.TryGetValue(cardName, out var existing) ? existing : CardStatusFlags.None) | flag;
        }
    }

    /// <summary>
    /// Each value is a distinct power of two, so AddFlag can combine them in one value.
    /// </summary>
    [Flags]
    public enum CardStatusFlags
    {
        None = 0,
        Banned = 1,
        Restricted = 2,
        Unplayable = 4,
        ExceedsCopyLimit = 8,
        MismatchedTotal = 16,
        MissingFacts = 32,
        Disallowed = 64,
    }

    /// <summary>
    /// Only Error counts toward LegalityReport.HasErrors.
    /// </summary>
    public enum IssueSeverity
    {
        Error = 0,
        Warning = 1,
    }

    public sealed record LegalityIssue(
        IssueSeverity Severity,
        string Code,
        string Message);

    public sealed record LegalityReport(
        IReadOnlyList<LegalityIssue> Issues,
        IReadOnlyDictionary<string, CardStatusFlags> Statuses)
    {
        /// <summary>
        /// A shared report with no issues and no statuses; HasErrors is false for it.
        /// </summary>
        public static readonly LegalityReport Empty = new(
            Array.Empty<LegalityIssue>(),
            new Dictionary<string, CardStatusFlags>());

        /// <summary>
        /// Warnings alone, such as missing facts or two commanders, leave this false.
        /// </summary>
        public bool HasErrors => Issues.Any(i => i.Severity == IssueSeverity.Error);
    }

    /// <summary>
    /// Zone is a raw string read only through DeckZones. A Count of zero or less makes
    /// CheckLegality ignore the entry.
    /// </summary>
    public sealed record CardEntry(
        string Name,
        int Count,
        string Zone);

    /// <summary>
    /// A null MinimumDeckSize, ExactDeckSize or MaxSideboardSize disables that check, and a
    /// MaxCopies of int.MaxValue means no copy limit.
    /// </summary>
    private sealed record FormatRule(
        int? MinimumDeckSize,
        int? ExactDeckSize,
        int? MaxSideboardSize,
        int MaxCopies,
        bool IsSingleton,
        bool RequiresCommander);
}
