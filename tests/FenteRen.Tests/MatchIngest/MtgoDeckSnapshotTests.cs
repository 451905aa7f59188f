/*
 * Checks that MtgoDeckSnapshot.ToSyncItem carries the deck's id, name, format and cards into an
 * MtgoDeckSyncItem.
 */
using global::App.Bindings;
using FenteRen.Companion.Parsing;
using FenteRen.Core.Models.Companion;
using Xunit;

namespace FenteRen.Tests.MatchIngest;

public class MtgoDeckSnapshotTests
{
    [Fact]
    public void ToSyncItem_copies_the_deck_and_its_cards()
    {
        var deck = new MtgoDeck("7", "Burn", "Modern", [new("Bolt", 4, "Main"), new("Duress", 2, "Sideboard")]);

        MtgoDeckSyncItem item = new MtgoDeckSnapshot(deck, "label", "source", DateTime.UnixEpoch).ToSyncItem();
        // Clearing the source list afterwards shows that the item keeps its own copy of the cards,
        // not a view of the deck's list.
        deck.Cards.Clear();

        Assert.Equal(("7", "Burn", "Modern"), (item.Id, item.Name, item.Format));
        Assert.Equal(new[] { new MtgoDeckCardDto("Bolt", 4, "Main"), new MtgoDeckCardDto("Duress", 2, "Sideboard") }, item.Cards);
    }
}
