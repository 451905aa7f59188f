using System;
using System.Linq;
using FenteRen.Companion.Parsing;
using FenteRen.Core.Models.Companion;

namespace App.Bindings
{
    /// <summary>
    /// A deck read from MTGO together with where it came from and when it was captured.
    /// </summary>
    public sealed record MtgoDeckSnapshot(MtgoDeck Deck, string Label, string Source, DateTime CapturedAt)
    {
        /// <summary>
        /// Converts the captured deck into the payload used for deck sync.
        /// </summary>
        public MtgoDeckSyncItem ToSyncItem()
        {
            // Label, Source and CapturedAt are not sent. ToList copies the projected cards, so
            // later changes to Deck.Cards don't alter this payload.
            return new MtgoDeckSyncItem(
                Deck.Id,
                Deck.Name,
                Deck.Format,
                Deck.Cards
                    .Select(card => new MtgoDeckCardDto(card.Name, card.Count, card.Zone))
                    .ToList());
        }
    }
}
