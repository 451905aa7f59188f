/*
 * Runs the deck export helpers on small fixed inputs. ItemParser turns text lists or XML into Card
 * rows. DeckLegalityChecker combines entries with fact and status lookups to give issue codes and
 * flags per name. ReportBuilder writes a Deck in several text layouts and an XML form that
 * ItemParser reads back. DeckSignature, CardImageUrls, GeoMath and LayoutLimits are held to fixed
 * numbers. Zones, headers and codes come from Ids, so the assertions follow whatever that table
 * returns.
 */
using Abstractions;
using Accounts;
using App.Cards;
using Catalog.Export;
using FenteRen.Core.Entities.Enums;
using FenteRen.Core.Models.Sideboard;
using Xunit;
using Card = App.Sideboard.Card;
using Deck = App.Sideboard.Deck;
using Entry = Catalog.Export.DeckLegalityChecker.CardEntry;
using Flags = Catalog.Export.DeckLegalityChecker.CardStatusFlags;
using Ids = Resources.IdGenerator;

namespace FenteRen.Tests.Export;

public class DeckTextTests
{
    private static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines);

    /// <summary>
    /// Builds a Card in the parser's field order, with set and number before id and the last flag
    /// false, so expected rows compare equal to parsed ones.
    /// </summary>
    private static Card Row(string name, int qty, string? zone, int? id = null, string? set = null, string? number = null)
        => new(name, qty, zone, set, number, id, false);

    [Fact]
    public void ParseItems_reads_text_lists_and_xml()
    {
        string main = Ids.wcy(), side = Ids.wce();

        // The x after the count, the set in parentheses and the collector number are all dropped.
        // The line holding the Ids.wce() value moves every later card into that zone.
        var headed = ItemParser.ParseItems(Lines("4x Bolt (ABC) 12", side, "2 Duress"), out var error);
        Assert.Null(error);
        Assert.Equal([Row("Bolt", 4, main), Row("Duress", 2, side)], headed);

        // A leading blank line is skipped. A blank line after cards moves the rest into the
        // Ids.wce() zone, just as the header does.
        var blank = ItemParser.ParseItems(Lines("", "4 Bolt", "", "2 Duress"), out _);
        Assert.Equal([Row("Bolt", 4, main), Row("Duress", 2, side)], blank);

        string xml = $"<r><{Ids.wcq()} {Ids.wcv()}=\"Bolt\"/><{Ids.wcq()} {Ids.wcv()}=\"Duress\" {Ids.wcs()}=\"2\" {side}=\"{Ids.wcu()}\"/>"
            + $"<{Ids.wcq()} {Ids.wcv()}=\"Gone\" {Ids.wcs()}=\"0\"/></r>";
        // Leading spaces still select the XML path. A missing count becomes 1, the zone attribute
        // routes Duress, and a zero count drops Gone entirely.
        Assert.Equal([Row("Bolt", 1, main), Row("Duress", 2, side)], ItemParser.ParseItems("  " + xml, out error));
        Assert.Null(error);

        // Malformed XML returns no rows and an error that starts with the Ids.wda() text, with no
        // exception.
        Assert.Empty(ItemParser.ParseItems("<r><unclosed></r>", out error));
        Assert.StartsWith(Ids.wda(), error);
    }

    [Fact]
    public void CheckLegality_reports_size_copies_bans_and_colours()
    {
        // The fourth argument is true only for Boss and the sixth only for Forest. In the checks
        // below, these let Boss stand in the commander zone and let 20 Forests pass the copy
        // count.
        TypeLineInfo Fact(string name, byte colours = 0) => new(name, "", colours, name == "Boss", null, name == "Forest");

        // Bolt and bolt are counted together across zones, 3 + 2 = 5, and flagged under the first
        // spelling. The main zone totals 3 + 1 + 20 = 24, and Ban is flagged from the status
        // lookup.
        var sixty = DeckLegalityChecker.CheckLegality(MtgFormat.Modern,
            [new Entry("Bolt", 3, DeckZones.MainZone), new Entry("bolt", 2, DeckZones.SideboardZone), new Entry("Ban", 1, DeckZones.MainZone),
                new Entry("Forest", 20, DeckZones.MainZone)],
            n => Fact(n), (n, _) => n == "Ban" ? CardLegalityStatus.Banned : CardLegalityStatus.Legal);
        Assert.Equal([Ids.wdn(), Ids.wei(), Ids.wep()], sixty.Issues.Select(i => i.Code));
        Assert.Equal(Flags.ExceedsCopyLimit, sixty.Statuses["Bolt"]);
        Assert.Equal(Flags.Banned, sixty.Statuses["Ban"]);

        // One entry in the commander zone plus single copies C1 to Cn, so Commander(99) totals 100
        // cards.
        List<Entry> Commander(int mains, string boss = "Boss") => [new Entry(boss, 1, DeckZones.CommanderZone),
            .. Enumerable.Range(1, mains).Select(i => new Entry("C" + i, 1, DeckZones.MainZone))];
        // Boss covers bits 0b011, and ordinary cards use 0b001, which lies inside them. Only C100
        // uses 0b100, outside Boss's bits.
        Func<string, TypeLineInfo?> colours = n => Fact(n, n == "Boss" ? (byte)0b011 : n == "C100" ? (byte)0b100 : (byte)0b001);
        var legal = DeckLegalityChecker.CheckLegality(MtgFormat.Commander, Commander(99), colours, (_, _) => CardLegalityStatus.Legal);
        Assert.Empty(legal.Issues);
        Assert.False(legal.HasErrors);
        // Commander(100) adds C100, making 101 cards and one card with a colour bit outside
        // Boss's. Two issues result, while the status map holds a single entry.
        var over = DeckLegalityChecker.CheckLegality(MtgFormat.Commander, Commander(100), colours, (_, _) => CardLegalityStatus.Legal);
        Assert.Equal([Ids.wdn(), Ids.wey()], over.Issues.Select(i => i.Code));
        Assert.Equal(Flags.MismatchedTotal, Assert.Single(over.Statuses).Value);
        // Bear lacks the fourth fact flag, so as commander it is Disallowed. It raises the one
        // issue while the count and colours stay valid.
        var bear = DeckLegalityChecker.CheckLegality(MtgFormat.Commander, Commander(99, "Bear"), colours, (_, _) => CardLegalityStatus.Legal);
        Assert.Equal((Ids.weg(), Flags.Disallowed), (Assert.Single(bear.Issues).Code, bear.Statuses["Bear"]));

        // Custom applies no copy limit, and the Banned status raises nothing. The only issue
        // concerns missing facts, and its message begins with 1 because Lost and LOST merge into
        // one name and one status entry.
        var unruled = DeckLegalityChecker.CheckLegality(MtgFormat.Custom,
            [new Entry("Known", 9, DeckZones.MainZone), new Entry("Lost", 1, DeckZones.MainZone), new Entry("LOST", 1, DeckZones.SideboardZone)],
            n => n == "Known" ? Fact(n) : null, (_, _) => CardLegalityStatus.Banned);
        var issue = Assert.Single(unruled.Issues);
        Assert.Equal((Ids.wdj(), "1" + Ids.wdk() + Ids.wat() + Ids.wdm()), (issue.Code, issue.Message));
        Assert.Equal(Flags.MissingFacts, Assert.Single(unruled.Statuses).Value);
    }

    [Fact]
    public void ReportBuilder_writes_text_and_xml_that_parses_back()
    {
        // q is the separator written between a count and a name in every text layout.
        string nl = Environment.NewLine, q = Ids.wcb();
        // Arc has no zone and is printed with the Ids.wcy() cards. Bolt is the only row with an
        // id, set and number.
        var deck = new Deck("T", MtgFormat.Commander, true,
        [
            Row("Duress", 2, Ids.wce()), Row("Bolt", 4, Ids.wcy(), 7, "abc", "12"),
            Row("Boss", 1, Ids.wcf(), 9), Row("Arc", 2, null),
        ]);

        // Zones run commander, main, then side, and main cards are sorted so Arc precedes Bolt.
        // Blocks are separated by blank lines, the whole report ends with a newline, and T and D
        // follow the Ids.wby() and Ids.wbz() headers.
        Assert.Equal(Lines(Ids.wby() + "T", Ids.wbz() + "D", "", Ids.wca(), $"1{q}Boss", "",
            $"2{q}Arc", $"4{q}Bolt", "", Ids.wcd(), $"2{q}Duress") + nl, ReportBuilder.BuildFullReport(deck, "D"));
        // Plain text appends set and number only for Bolt, the one row that has them, with the set
        // upper-cased.
        Assert.Equal(Lines(Ids.wcf(), $"1{q}Boss", "", Ids.wcg(), $"2{q}Arc", $"4{q}Bolt{Ids.wcw()}ABC{Ids.wcx()}12",
            "", Ids.wce(), $"2{q}Duress") + nl, ReportBuilder.BuildPlainText(deck));
        // Tagged text has no headers. The commander line takes the Ids.wch() prefix and *CMDR*,
        // the side lines take *SB*, and one blank line separates main from side.
        Assert.Equal(Lines($"{Ids.wch()}Boss{q}*CMDR*", $"2{q}Arc", $"4{q}Bolt", "", $"2{q}Duress{q}*SB*") + nl,
            ReportBuilder.BuildTaggedText(deck));

        // Arc and Duress carry no id and are returned as unresolved in name order. On reading
        // back, Boss comes back in the Ids.wcy() zone, and the id, set and number of Bolt are not
        // recovered.
        string xml = ReportBuilder.BuildXmlReport(deck, out var unresolved);
        Assert.Equal(["Arc", "Duress"], unresolved);
        Assert.Equal([Row("Boss", 1, Ids.wcy()), Row("Arc", 2, Ids.wcy()), Row("Bolt", 4, Ids.wcy()), Row("Duress", 2, Ids.wce())],
            ItemParser.ParseItems(xml, out var error));
        Assert.Null(error);
    }

    [Fact]
    public void ComputeSignature_ignores_order_and_case_and_merges_names()
    {
        // Names are trimmed and case-folded before merging, so Bolt 2 + bolt 2 equals BOLT 4 and a
        // blank name adds nothing. The result is always 64 characters.
        string merged = DeckSignature.ComputeSignature([new CardInput("Bolt", 2), new CardInput("Duress", 1), new CardInput(" bolt", 2)]);
        Assert.Equal(64, merged.Length);
        Assert.Equal(merged, DeckSignature.ComputeSignature([new CardInput("duress", 1), new CardInput("BOLT", 4), new CardInput(" ", 3)]));
        Assert.NotEqual(merged, DeckSignature.ComputeSignature([new CardInput("Duress", 1), new CardInput("Bolt", 3)]));
        // A null list gives an empty result without throwing.
        Assert.Equal("", DeckSignature.ComputeSignature(null));
    }

    [Fact]
    public void Small_helpers_match_their_worked_examples()
    {
        // Only that host is rewritten. Its case is lowered and the small size segment becomes
        // normal in each pipe-separated part, while the second part keeps having no scheme. Other
        // hosts pass through unchanged.
        Assert.Equal("https://cards.scryfall.io/normal/a.jpg|cards.scryfall.io/normal/b.jpg",
            CardImageUrls.NormalizeImageUrl("https://CARDS.scryfall.io/small/a.jpg|cards.scryfall.io/Small/b.jpg"));
        Assert.Equal("https://example.org/small/a.jpg", CardImageUrls.NormalizeImageUrl("https://example.org/small/a.jpg"));
        Assert.Null(CardImageUrls.NormalizeImageUrl(null));

        // One degree of longitude on the equator is about 111.195 km. Crossing 180 degrees takes
        // the short 0.2-degree way round.
        Assert.Equal(111.195, GeoMath.DistanceKm(0, 0, 0, 1), 3);
        Assert.Equal(GeoMath.DistanceKm(0, 0, 0, 0.2), GeoMath.DistanceKm(0, 179.9, 0, -179.9), 6);
        // 50 km around (60, 10) spans 50 / 111.32 ≈ 0.449 degrees of latitude. Divided by cos 60 =
        // 0.5, that gives ≈ 0.898 degrees of longitude.
        var (latMin, latMax, lngMin, lngMax) = GeoMath.BoundingBox(60, 10, 50);
        Assert.Equal((59.551, 60.449, 9.102, 10.898), (Math.Round(latMin, 3), Math.Round(latMax, 3), Math.Round(lngMin, 3), Math.Round(lngMax, 3)));
        // At the pole the cosine is floored at 0.01, so the longitude span is 50 / 1.1132 ≈ 44.9
        // degrees, not infinite.
        Assert.Equal(10 + 50 / 1.1132, GeoMath.BoundingBox(90, 10, 50).lngMax, 6);

        // Spans stay between MinSpan and MaxSpan: 10 here, the floor for a total of 10, and the
        // ceiling when the second argument is zero.
        Assert.Equal(10, LayoutLimits.ComputeSpan(100, 2, 5));
        Assert.Equal(LayoutLimits.MinSpan, LayoutLimits.ComputeSpan(10, 2, 5));
        Assert.Equal(LayoutLimits.MaxSpan, LayoutLimits.ComputeSpan(100, 0, 5));
        // For 2 and 5, a total of 80 is the smallest that is accepted.
        Assert.True(LayoutLimits.IsSufficient(80, 2, 5));
        Assert.False(LayoutLimits.IsSufficient(79, 2, 5));
    }
}
