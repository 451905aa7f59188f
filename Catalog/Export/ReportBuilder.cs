using System.Text;
using System.Xml.Linq;
using App.Sideboard;

namespace Catalog.Export;
using Deck = App.Sideboard.Deck;

/// <summary>
/// Serialises a <see cref="Deck"/> to plain-text and XML formats used for export and copy-to-clipboard.
/// </summary>
public static class ReportBuilder
{
    /// <summary>
    /// This tag marks commander rows in the tagged text; the rows carry no quantity.
    /// </summary>
    private const string CommanderTag        = "*CMDR*";
    private const string SideboardTag        = "*SB*";

    /// <summary>
    /// Serialises <paramref name="deck"/> to a text report with a title header, a details line
    /// and the commander, main deck and sideboard sections.
    /// </summary>
    public static string BuildFullReport(Deck deck, string details)
    {
        var sb = new StringBuilder();
        sb.AppendLine($"{Resources.IdGenerator.wby()}{deck.DeckTitle}");
        sb.AppendLine($"{Resources.IdGenerator.wbz()}{details}");
        sb.AppendLine();

        // Commander rows are written only for commander formats. In any other format,
        // commander-zone cards are left out of this text. The XML report includes them regardless
        // of format.
        bool isCommanderDeck = DeckLegalityChecker.IsCommanderFormat(deck.Format);
        if (isCommanderDeck)
        {
            List<Card> commanders = GetCommanders(deck);
            if (commanders.Count > 0)
            {
                sb.AppendLine(Resources.IdGenerator.wca());
                foreach (Card card in commanders)
                    sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}");
                sb.AppendLine();
            }
        }

        List<Card> mainboardCards = GetMainboardCards(deck);
        if (mainboardCards.Count > 0)
        {
            // Commander decks get no main-deck header, so the main-deck cards follow the commander
            // block directly.
            if (!isCommanderDeck)
                sb.AppendLine(Resources.IdGenerator.wcc());
            foreach (Card card in mainboardCards)
                sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}");
        }

        List<Card> sideboardCards = GetSideboardCards(deck);
        if (sideboardCards.Count > 0)
        {
            // The blank line comes before the sideboard header, so the sideboard stays a separate
            // block even if the header is lost. ItemParser also moves main-deck cards after a
            // blank line into the sideboard.
            sb.AppendLine();
            sb.AppendLine(Resources.IdGenerator.wcd());
            foreach (Card card in sideboardCards)
                sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}");
        }

        return sb.ToString();
    }

    /// <summary>
    /// Serialises <paramref name="deck"/> to a newline-delimited "N CardName" list with the
    /// sideboard after a blank line and a section header.
    /// </summary>
    public static string BuildSummaryText(Deck deck)
    {
        var sb = new StringBuilder();

        if (DeckLegalityChecker.IsCommanderFormat(deck.Format))
        {
            foreach (Card card in GetCommanders(deck))
                sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}");
        }

        foreach (Card card in GetMainboardCards(deck))
            sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}");

        List<Card> sideboardCards = GetSideboardCards(deck);
        if (sideboardCards.Count > 0)
        {
            sb.AppendLine();
            sb.AppendLine(Resources.IdGenerator.wce());
            foreach (Card card in sideboardCards)
                sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}");
        }

        return sb.ToString();
    }

    /// <summary>
    /// Serialises <paramref name="deck"/> to a plain-text list with section headers, adding set code
    /// and collector number to each line when the deck asks for them.
    /// </summary>
    public static string BuildPlainText(Deck deck)
    {
        var sb = new StringBuilder();

        if (DeckLegalityChecker.IsCommanderFormat(deck.Format))
        {
            sb.AppendLine(Resources.IdGenerator.wcf());
            foreach (Card card in GetCommanders(deck))
                sb.AppendLine(FormatCardLine(card, deck.IncludeSetCodes));
            sb.AppendLine();
        }

        sb.AppendLine(Resources.IdGenerator.wcg());
        foreach (Card card in GetMainboardCards(deck))
            sb.AppendLine(FormatCardLine(card, deck.IncludeSetCodes));

        List<Card> sideboardCards = GetSideboardCards(deck);
        if (sideboardCards.Count > 0)
        {
            sb.AppendLine();
            sb.AppendLine(Resources.IdGenerator.wce());
            foreach (Card card in sideboardCards)
                sb.AppendLine(FormatCardLine(card, deck.IncludeSetCodes));
        }

        return sb.ToString();
    }

    /// <summary>
    /// Serialises <paramref name="deck"/> to a list where commander and sideboard rows are
    /// marked with <see cref="CommanderTag"/> and <see cref="SideboardTag"/> tags.
    /// </summary>
    public static string BuildTaggedText(Deck deck)
    {
        var sb = new StringBuilder();

        if (DeckLegalityChecker.IsCommanderFormat(deck.Format))
        {
            // Commander rows replace the quantity with a fixed prefix and carry the tag after the
            // name.
            foreach (Card card in GetCommanders(deck))
                sb.AppendLine($"{Resources.IdGenerator.wch()}{card.CardName}{Resources.IdGenerator.wcb()}{CommanderTag}");
        }

        foreach (Card card in GetMainboardCards(deck))
            sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}");

        List<Card> sideboardCards = GetSideboardCards(deck);
        if (sideboardCards.Count > 0)
        {
            // The blank line is the only separator here. The sideboard tag on each row keeps the
            // zone even if the blank line is removed.
            sb.AppendLine();
            foreach (Card card in sideboardCards)
                sb.AppendLine($"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}{Resources.IdGenerator.wcb()}{SideboardTag}");
        }

        return sb.ToString();
    }

    /// <summary>
    /// Serialises <paramref name="deck"/> to an XML deck document and collects the names of cards
    /// without a catalog id into <paramref name="unresolvedNames"/>.
    /// </summary>
    public static string BuildXmlReport(Deck deck, out IReadOnlyList<string> unresolvedNames)
    {
        var unresolved = new List<string>();
        var deckEl = new XElement(Resources.IdGenerator.wcg(),
            new XAttribute(XNamespace.Xmlns + Resources.IdGenerator.wck(), Resources.IdGenerator.wcl()),
            new XElement(Resources.IdGenerator.wcm(), 0),
            new XElement(Resources.IdGenerator.wcn(), 0));

        // Commanders are written before the main deck and are not marked as sideboard, so the XML
        // has no commander zone.
        foreach (Card card in GetCommanders(deck).Concat(GetMainboardCards(deck)))
            deckEl.Add(BuildCardElement(card, false, unresolved));

        foreach (Card card in GetSideboardCards(deck))
            deckEl.Add(BuildCardElement(card, true, unresolved));

        // This list is filled only as card elements are built. The out value is assigned after
        // both loops, once it is complete.
        unresolvedNames = unresolved;

        var doc = new XDocument(
            new XDeclaration(Resources.IdGenerator.wco(), Resources.IdGenerator.wcp(), null),
            deckEl);

        return doc.ToString();
    }

    private static XElement BuildCardElement(Card card, bool sideboard, List<string> unresolved)
    {
        // A missing id and an id of 0 are both unresolved. The element is still written, with id
        // 0. A name can appear twice if the same card is listed in two zones.
        if (card.CatalogIdInt is null or 0)
            unresolved.Add(card.CardName);
        return new XElement(Resources.IdGenerator.wcq(),
            new XAttribute(Resources.IdGenerator.wcr(), card.CatalogIdInt.GetValueOrDefault()),
            new XAttribute(Resources.IdGenerator.wcs(), card.Quantity),
            new XAttribute(Resources.IdGenerator.wce(), sideboard ? Resources.IdGenerator.wcu() : Resources.IdGenerator.wct()),
            new XAttribute(Resources.IdGenerator.wcv(), card.CardName));
    }

    // ─────────────────────────────────────────────────────────────────────────────
    //  Shared formatters
    // ─────────────────────────────────────────────────────────────────────────────

    /// <summary>
    /// Formats a card as a "N CardName" line; when <paramref name="includeSetCodes"/> is set and the
    /// card has both a set code and a collector number, the upper-cased set code and the collector
    /// number are appended.
    /// </summary>
    private static string FormatCardLine(Card card, bool includeSetCodes)
    {
        // The line falls back to "N CardName" when either the set code or the collector number is
        // blank. The set code is never written alone.
        if (!includeSetCodes || string.IsNullOrWhiteSpace(card.SetCode) || string.IsNullOrWhiteSpace(card.CollectorNumber))
            return $"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}";
        return $"{card.Quantity}{Resources.IdGenerator.wcb()}{card.CardName}{Resources.IdGenerator.wcw()}{card.SetCode.ToUpperInvariant()}{Resources.IdGenerator.wcx()}{card.CollectorNumber}";
    }

    // ─────────────────────────────────────────────────────────────────────────────
    //  Zone classification — shared across all exporters
    // ─────────────────────────────────────────────────────────────────────────────

    private static List<Card> GetCommanders(Deck deck)
        => deck.Cards.Where(IsCommanderZone).ToList();

    /// <summary>
    /// OrderBy uses the default string comparer, which is culture-sensitive, and it keeps deck
    /// order for equal names.
    /// </summary>
    private static List<Card> GetMainboardCards(Deck deck)
        => deck.Cards.Where(IsMainboardZone).OrderBy(c => c.CardName).ToList();

    private static List<Card> GetSideboardCards(Deck deck)
        => deck.Cards.Where(IsSideboardZone).OrderBy(c => c.CardName).ToList();

    /// <summary>
    /// A null zone never equals a non-null name, so a null zone counts only as main deck. A zone
    /// that matches none of the three sets, including a whitespace-only one, appears in no output.
    /// </summary>
    private static bool ZoneEquals(string? zone, string name)
        => string.Equals(zone, name, StringComparison.OrdinalIgnoreCase);

    /// <summary>True for cards in one of the commander zones (case-insensitive).</summary>
    private static bool IsCommanderZone(Card card)
        => ZoneEquals(card.Zone, Resources.IdGenerator.wcf())
            || ZoneEquals(card.Zone, Resources.IdGenerator.wdd());

    /// <summary>
    /// True for cards that are part of the main deck, including cards with no zone assigned.
    /// </summary>
    private static bool IsMainboardZone(Card card)
        => ZoneEquals(card.Zone, Resources.IdGenerator.wdh())
            || ZoneEquals(card.Zone, Resources.IdGenerator.wcy())
            || string.IsNullOrEmpty(card.Zone);

    /// <summary>True for cards in one of the sideboard zones (case-insensitive).</summary>
    private static bool IsSideboardZone(Card card)
        => ZoneEquals(card.Zone, Resources.IdGenerator.wce())
            || ZoneEquals(card.Zone, Resources.IdGenerator.aaqp());
}
