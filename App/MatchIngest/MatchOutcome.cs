using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// The match result MatchLogParser works out: the outcome, the anchor game's score, the winner
/// line's name, the "Record W-L" tally and the anchor game's number. Values not logged are null.
/// </summary>
public sealed record MatchOutcome(
    GameResult Outcome,
    int? UserScore,
    int? OpponentScore,
    string? RecordWinner,
    int? RecordW,
    int? RecordL,
    int? AnchorGameNumber);
