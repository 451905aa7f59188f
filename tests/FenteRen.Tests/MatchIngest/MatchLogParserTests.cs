/*
 * Checks MatchLogParser.ParseMatchSummary. Game records outrank the winner line, and the anchor
 * game, the last one by default, sets the result and score. The Record line supplies the 5-2
 * tally.
 */
using App.MatchIngest;
using FenteRen.Core.Entities.Enums;
using Xunit;

namespace FenteRen.Tests.MatchIngest;

public class MatchLogParserTests
{
    [Fact]
    public void ParseMatchSummary_lets_the_anchor_game_decide_and_reads_the_record()
    {
        string[] lines = ["Alice wins the match!", "Match 1:", "W (1 - 0)", "  Match 2:", "L (1-1)", "Record 5-2"];

        // With no anchor, game 2 decides: its L (1-1) gives Loss 1-1, even though the winner line
        // names the player, who is matched without case and kept as written.
        Assert.Equal(new MatchOutcome(GameResult.Loss, 1, 1, "Alice", 5, 2, 2), MatchLogParser.ParseMatchSummary(lines, "alice"));
        Assert.Equal(GameResult.Win, MatchLogParser.ParseMatchSummary(lines, "alice", 1).Outcome);
        Assert.Equal(GameResult.Unknown, MatchLogParser.ParseMatchSummary(lines, "alice", 3).Outcome);

        // The winner line decides only when no game record exists and no anchor was asked for.
        Assert.Equal(GameResult.Win, MatchLogParser.ParseMatchSummary(["ALICE wins the match!"], "alice").Outcome);
        Assert.Equal(GameResult.Loss, MatchLogParser.ParseMatchSummary(["Bob wins the match!"], "alice").Outcome);
        Assert.Equal(GameResult.Unknown, MatchLogParser.ParseMatchSummary(["Bob wins the match!"], "alice", 1).Outcome);
    }
}
