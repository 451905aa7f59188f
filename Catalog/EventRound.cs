/*
 * Describes one player's entry in a single event round, with table, points and the card entries
 * for that round's games. Values are fixed after object initialization, and Player and Games must
 * be supplied there.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

#nullable enable
namespace Catalog
{
    public sealed class EventRound
    {
        private readonly int roundIndex;
        public int RoundIndex { get => roundIndex; init => roundIndex = value; }

        private readonly int tableNumber;
        public int TableNumber { get => tableNumber; init => tableNumber = value; }

        private readonly string player;
        public required string Player { get => player; init => player = value; }

        private readonly bool isBye;
        public bool IsBye { get => isBye; init => isBye = value; }

        private readonly string deck;
        /// <summary>
        /// Deck and Notes are not required, so they hold null unless the initializer sets them,
        /// even though their types are non-nullable.
        /// </summary>
        public string Deck { get => deck; init => deck = value; }

        private readonly int points;
        public int Points { get => points; init => points = value; }

        private readonly int? tiebreaker;
        public int? Tiebreaker { get => tiebreaker; init => tiebreaker = value; }

        private readonly string notes;
        public string Notes { get => notes; init => notes = value; }

        private readonly bool isDropped;
        public bool IsDropped { get => isDropped; init => isDropped = value; }

        private readonly List<CatalogCardEntry> games;
        /// <summary>
        /// Stores the caller's list itself, so the reference cannot be replaced later but its
        /// contents can still be changed through it.
        /// </summary>
        public required List<CatalogCardEntry> Games { get => games; init => games = value; }

    }
}
