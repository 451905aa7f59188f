/*
 * Checks value semantics: a cloned Deck is a separate object that compares equal and hashes alike
 * until the copy is renamed, which leaves the original's name intact. Deck's ToString prints its
 * fields in order, with tags and cards rendered through string concatenation. RecordBase equality
 * rests on the concrete type, so two empty records of different classes differ and comparison with
 * null is false.
 */
using Xunit;
using AlphaRecord = IntTuples.AlphaRecord;
using BetaRecord = Records.BetaRecord;
using CardEntry = App.Cards.CardEntry;
using Deck = App.Cards.Deck;
using Ids = Resources.IdGenerator;
using RecordBase = Abstractions.RecordBase;

namespace FenteRen.Tests.Core;

public class ValueObjectTests
{
    [Fact]
    public void Deck_compares_hashes_clones_and_prints_its_fields()
    {
        var deck = new Deck(7, "Burn", new DateTime(2024, 1, 2), 60, true, "ann", ["aggro"],
            [new CardEntry("Shock", "uid", 4, false, false)]);
        var copy = deck.Clone();
        Assert.NotSame(deck, copy);
        Assert.True(deck == copy);
        Assert.Equal(deck.GetHashCode(), copy.GetHashCode());
        copy.SetName("Zoo");
        Assert.True(deck != copy);
        Assert.Equal("Burn", deck.GetName());
        var text = deck.ToString();
        Assert.StartsWith(Ids.ykj() + Ids.wan() + Ids.wxn() + "7" + Ids.wtx() + "Burn" + Ids.ykc(), text);
        // Tags and cards enter the expected text through their own ToString, so the assertion
        // follows however those collections print.
        Assert.EndsWith(Ids.ykh() + "ann" + Ids.yki() + deck.GetTags() + Ids.xsd() + deck.GetCards() + " }", text);
    }

    [Fact]
    public void RecordBase_class_equality_rests_on_its_concrete_type()
    {
        var alpha = new AlphaRecord();
        var copy = alpha.Clone();
        Assert.NotSame(alpha, copy);
        Assert.True(alpha == copy);
        Assert.Equal(alpha.GetHashCode(), copy.GetHashCode());
        // Equality through the base type still tells AlphaRecord from BetaRecord.
        Assert.False(((RecordBase)alpha).Equals(new BetaRecord()));
        Assert.NotEqual(new BetaRecord().GetHashCode(), alpha.GetHashCode());
        Assert.False(alpha.Equals(null));
        Assert.Equal(Ids.aasz() + Ids.wan() + "}", alpha.ToString());
    }
}
