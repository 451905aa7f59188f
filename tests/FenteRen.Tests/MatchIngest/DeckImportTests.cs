/*
 * Checks the deck import path. TextDeckParser and DeckListImporter read text or XML into a
 * DeckTemplate whose cards merge by name and carry a zone. DeckFingerprinter hashes cards
 * regardless of order and case. DeckParser reads a deck document's attributes and rows, and
 * ParseFormat maps a format name.
 */
using Adapters;
using App;
using App.MatchIngest;
using FenteRen.Core.Entities.Enums;
using Xunit;

namespace FenteRen.Tests.MatchIngest;

public class DeckImportTests
{
    /// <summary>
    /// Flattens each card to its count, name and zone, so whole decks compare as string arrays.
    /// </summary>
    private static string[] Cards(DeckTemplate deck) =>
        deck.GetCards().Select(c => $"{c.GetCount()} {c.GetName()} {c.GetZone()}").ToArray();

    [Fact]
    public void Text_and_xml_imports_merge_cards_switch_zones_and_survive_bad_xml()
    {
        // TextDeckParser's sideboard header is compared with lowercased input, so the stand-in's
        // mixed-case text can't be met; only the main-deck headers run here.
        DeckTemplate mtgo = TextDeckParser.ParseDeckText("2 Bolt\r\nmain\n2 bolt \n4 Island (ABC) 12\n0 Duress", MtgFormat.Modern, "Burn");
        // Bolt and bolt merge under the first spelling, 2 + 2 = 4. The set and number are dropped,
        // the main header adds no card, and the zero-count Duress is skipped.
        Assert.Equal(new[] { "4 Bolt Mainboard", "4 Island Mainboard" }, Cards(mtgo));
        Assert.Equal((GamePlatform.Mtgo, MtgFormat.Modern, "Burn"), (mtgo.GetPlatform(), mtgo.GetFormat(), mtgo.Name));

        // A blank line after the first cards starts the sideboard; so does an explicit header.
        Assert.Equal(new[] { "6 Bolt Mainboard", "3 Duress Sideboard" },
            Cards(DeckListImporter.ParseTextDeck("\n4 Bolt\n2 BOLT\n\n3 Duress")));
        Assert.Equal(new[] { "1 Bolt Mainboard", "2 Duress Sideboard" },
            Cards(DeckListImporter.ParseTextDeck($"1 Bolt\n{StringTable.GetString107()}\n2 Duress")));

        // Builds one card element with name, quantity and side attributes. An empty side keeps the
        // card in the main deck.
        string Card(string name, string qty, string side = "") =>
            $"<{StringTable.GetString287()} {StringTable.GetString112()}=\"{name}\" {StringTable.GetString132()}=\"{qty}\" {StringTable.GetString107()}=\"{side}\"/>";
        string xml = $"<deck>{Card("Bolt", "2")}{Card("bolt", "1")}{Card("Duress", "2", StringTable.GetString409())}{Card("Skip", "x")}</deck>";
        // Bolt 2 + bolt 1 merge to 3, and the GetString409 side value moves Duress to the
        // sideboard. Skip is dropped for its non-numeric quantity, and XML imports are tagged
        // Mtga.
        DeckTemplate arena = DeckListImporter.ParseXmlDeck(xml);
        Assert.Equal(new[] { "3 Bolt Mainboard", "2 Duress Sideboard" }, Cards(arena));
        Assert.Equal(GamePlatform.Mtga, arena.GetPlatform());

        // Truncated XML yields an empty deck, with no exception.
        Assert.Empty(DeckListImporter.ParseXmlDeck("<deck><card").GetCards());
    }

    [Fact]
    public void ComputeDeckHash_ignores_order_and_case_and_matches_the_template()
    {
        DeckCardEntry[] deck = [new("Bolt", 4, DeckZone.Mainboard), new("Duress", 2, DeckZone.Sideboard)];
        DeckCardEntry[] shuffled = [new(" duress", 2, DeckZone.Sideboard), new("BOLT", 4, DeckZone.Mainboard)];

        // Names are trimmed and case-folded and order is ignored, and a DeckTemplate computes the
        // same hash from its cards.
        string hash = DeckFingerprinter.ComputeDeckHash(deck);
        Assert.Equal(hash, DeckFingerprinter.ComputeDeckHash(shuffled));
        Assert.Equal(hash, new DeckTemplate("Burn", MtgFormat.Modern, GamePlatform.Mtgo, shuffled).GetDeckHash());
        // Moving Bolt to the sideboard changes the hash, so the zone is part of it.
        Assert.NotEqual(hash, DeckFingerprinter.ComputeDeckHash([new("Bolt", 4, DeckZone.Sideboard), deck[1]]));
    }

    [Fact]
    public void ParseDeck_reads_the_document_and_ParseFormat_the_name()
    {
        string Attr(string name, string value) => $" {name}=\"{value}\"";
        string row(string stack, string container, string main = "") =>
            $"<{StringTable.GetString477()}{Attr(StringTable.GetString426(), stack)}{Attr(StringTable.GetString132(), container)}{Attr(StringTable.GetString427(), main)}/>";
        // The root carries the name with spaces, a format name, a number and a timestamp at
        // +01:00. Four rows follow, with the last two invalid.
        string xml = $"<{StringTable.GetString421()}{Attr(StringTable.GetString112(), " d1 ")}{Attr(StringTable.GetString422(), StringTable.GetString431())}"
            + $"{Attr(StringTable.GetString424(), "1700")}{Attr(StringTable.GetString425(), "2024-01-02T03:04:05+01:00")}>"
            + row("4", "1001", StringTable.GetString409()) + row("2", "1002") + row("1", "0") + row("x", "1003")
            + $"</{StringTable.GetString421()}>";

        // The name is trimmed to d1, the +01:00 time becomes 02:04:05 UTC, and ProcessState stays
        // Unknown.
        Assert.Equal(
            new DeckDocument("d1", 1700, ProcessState.Unknown, StringTable.GetString431(), MtgFormat.Modern,
                new DateTime(2024, 1, 2, 2, 4, 5, DateTimeKind.Utc), []),
            DeckParser.ParseDeck(xml)! with { Cards = [] });
        // Rows with a zero container id or a non-numeric stack are dropped. A GetString409 third
        // attribute makes the flag true.
        Assert.Equal(new[] { new DeckCardRow(4, 1001, true), new DeckCardRow(2, 1002, false) }, DeckParser.ParseDeck(xml)!.Cards);
        // A different root element and broken XML both give null.
        Assert.Null(DeckParser.ParseDeck("<other/>"));
        Assert.Null(DeckParser.ParseDeck("<bad"));

        // ParseFormat trims and ignores case but needs the whole name, so extra words or null give
        // Unknown.
        Assert.Equal(MtgFormat.Brawl, DeckParser.ParseFormat($" {StringTable.GetString436().ToUpperInvariant()} "));
        Assert.Equal(MtgFormat.Unknown, DeckParser.ParseFormat(StringTable.GetString436() + " deck"));
        Assert.Equal(MtgFormat.Unknown, DeckParser.ParseFormat(null));
    }
}
