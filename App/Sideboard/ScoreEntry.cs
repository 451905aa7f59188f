/*
 * Declares immutable records holding scores, price quotes, rectangle edges, tournament totals and
 * round attendance, all compared by value.
 */
using System.Collections.Generic;
using Accounts;
using FenteRen.Core.Entities.Enums;

namespace App.Sideboard
{
    public sealed record ScoreEntry(int Number, string Label, int? Low, int? High, int? Start, int? End);
    public sealed record PriceQuote(CardSet Source, decimal Price, double? Weight, string ArtUrl);
    public sealed record Bounds(int Left, int Top, int Right, int Bottom)
    {
        /// <summary>
        /// Prints only the four edge values, comma-separated, in left, top, right, bottom order,
        /// instead of the record's default format that includes member names.
        /// </summary>
        public override string ToString() => $"{Left}, {Top}, {Right}, {Bottom}";
    }
    public sealed record TournamentTotals(int Played, int Won, int Drawn, int Lost, int Points, int Rank, int Seed, int Rounds);
    public sealed record AttendanceRecord(int PlayerId, int RoundNumber, AttendanceStatus? Status, IReadOnlyList<AttendanceEntry> Entries);
}
