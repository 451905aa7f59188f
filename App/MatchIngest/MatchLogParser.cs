using System.Text.RegularExpressions;
using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// Derives the from-the-user's-perspective match result (and game score) from game-log lines.
///
/// A <c>"Match n:"</c> marker followed by a <c>"W (a - b)"</c> / <c>"L (a - b)"</c> line records
/// that game's side and score. The anchor game (the requested one, otherwise the highest-numbered)
/// decides the outcome. Without such a record, and only when no anchor was requested, the
/// <c>"&lt;player&gt; wins the match!"</c> line decides: won if the winner equals
/// <paramref name="userName"/> (case-insensitive), otherwise lost. With neither, the outcome stays
/// unknown. An optional <c>"Record W-L"</c> tally is reported alongside.
/// </summary>
public static partial class MatchLogParser
{
    // Match winner line. Group "who" is the winner name.
    [GeneratedRegex(@"^(?<who>.+?)\s+wins the match!", RegexOptions.IgnoreCase)]
    private static partial Regex MatchWinnerRegex();

    // "Match n:" marker; the game record line that follows is keyed by n.
    [GeneratedRegex(@"^Match\s+(?<n>\d+)\s*:", RegexOptions.IgnoreCase)]
    private static partial Regex GameMarkerRegex();

    // "W (a - b)" / "L (a - b)" relative to the user. Paren spacing W (2 - 1) / W (2-0) tolerated.
    [GeneratedRegex(@"^(?<wl>[WL])\s*\(\s*(?<a>\d+)\s*-\s*(?<b>\d+)\s*\)", RegexOptions.IgnoreCase)]
    private static partial Regex GameParenRegex();

    // Optional cumulative match tally: "Record W-L".
    [GeneratedRegex(@"Record\s+(?<w>\d+)\s*-\s*(?<l>\d+)", RegexOptions.IgnoreCase)]
    private static partial Regex RecordRegex();

    /// <summary>
    /// Resolves the match. <paramref name="anchorGameNumber"/> selects the game whose record decides
    /// the outcome; without it the last recorded game is used.
    /// </summary>
    public static MatchOutcome ParseMatchSummary(
        IReadOnlyList<string> gameLogLines,
        string userName,
        int? anchorGameNumber = null)
    {
        string? recordWinner = null;
        int? recordW = null;
        int? recordL = null;

        // (gameNumber, side) keyed by game number — never a raw index.
        var sides = new Dictionary<int, (GameResult side, int a, int b)>();
        int? lastGameNumber = null;

        foreach (var raw in gameLogLines)
        {
            // Null lines are treated as empty, and trimming lets the anchored patterns match
            // indented lines.
            var line = (raw ?? string.Empty).Trim();
            if (line.Length == 0)
                continue;

            // Only the first winner line and the first record tally are kept; later ones are
            // ignored.
            if (recordWinner == null)
            {
                var pg = MatchWinnerRegex().Match(line);
                if (pg.Success)
                    recordWinner = pg.Groups["who"].Value.Trim();
            }

            if (recordW == null)
            {
                var rc = RecordRegex().Match(line);
                if (rc.Success)
                {
                    // This can throw OverflowException when a digit run is longer than int allows.
                    recordW = int.Parse(rc.Groups["w"].Value);
                    recordL = int.Parse(rc.Groups["l"].Value);
                }
            }

            var gm = GameMarkerRegex().Match(line);
            if (gm.Success)
            {
                lastGameNumber = int.Parse(gm.Groups["n"].Value);
                // A marker arms a pending game number. A second marker before its W/L line
                // replaces it, so the earlier game gets no record.
                continue;
            }

            // A W/L line counts only while a marker is pending. Lines without a marker before them
            // are ignored.
            if (lastGameNumber is { } pending)
            {
                var gp = GameParenRegex().Match(line);
                if (gp.Success)
                {
                    var side = string.Equals(gp.Groups["wl"].Value, "W", StringComparison.OrdinalIgnoreCase)
                        ? GameResult.Win
                        : GameResult.Loss;
                    // The entry is keyed by game number, so a repeated "Match 2:" overwrites the
                    // earlier record. Example: "Match 2:" then "W (2 - 1)" stores game 2 as won
                    // with a user score of 2 and an opponent score of 1.
                    sides[pending] = (side, int.Parse(gp.Groups["a"].Value), int.Parse(gp.Groups["b"].Value));
                    // Clearing here means a second W/L line in the same game is not recorded.
                    lastGameNumber = null;
                }
            }
        }

        // Pick the anchor game whose record we surface.
        (GameResult side, int a, int b)? anchorSide = null;
        int? anchorGame = null;

        if (anchorGameNumber is { } explicitAnchor)
        {
            // If a requested anchor has no record, the outcome stays Unknown. It does not fall
            // back to the last game or to the winner line.
            if (sides.TryGetValue(explicitAnchor, out var hit))
            {
                anchorSide = hit;
                anchorGame = explicitAnchor;
            }
        }
        else if (sides.Count > 0)
        {
            // Anchor on the LAST game = the deciding game.
            anchorGame = sides.Keys.Max();
            // Example: with games 1 and 3 recorded, game 3 decides the outcome even though the
            // keys are not contiguous.
            anchorSide = sides[anchorGame.Value];
        }

        // The scores come only from the anchor record. When the winner line decides the outcome,
        // both scores are null.
        GameResult outcome = GameResult.Unknown;
        if (anchorSide != null)
            outcome = anchorSide.Value.side;
        else if (anchorGameNumber is null && recordWinner != null)
            outcome = string.Equals(recordWinner, userName, StringComparison.OrdinalIgnoreCase)
                ? GameResult.Win
                : GameResult.Loss;

        return new MatchOutcome(
            Outcome: outcome,
            UserScore: anchorSide?.a,
            OpponentScore: anchorSide?.b,
            RecordWinner: recordWinner,
            RecordW: recordW,
            RecordL: recordL,
            AnchorGameNumber: anchorGame);
    }
}
