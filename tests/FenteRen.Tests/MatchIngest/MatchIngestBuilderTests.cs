/*
 * Feeds a two-game log through MatchIngestBuilder.BuildRequest, checking how per-game events fold
 * into a match request and when the builder returns null.
 */
using App;
using App.MatchIngest;
using FenteRen.Core.Entities.Enums;
using Xunit;

namespace FenteRen.Tests.MatchIngest;

public class MatchIngestBuilderTests
{
    /// <summary>
    /// Creates a log entry through its setters, with turn defaulting to 1 and value to null.
    /// </summary>
    private static LogEntry E(int game, ErrorCode kind, string? player, string text = "", int? value = null, int turn = 1)
    {
        var entry = new LogEntry { Player = player, GameNumber = game };
        entry.SetKind(kind);
        entry.SetText(text);
        entry.SetValue(value);
        entry.SetTurn(turn);
        return entry;
    }

    /// <summary>
    /// In game 1, Me chooses with GetString469, keeps 6 and wins. In game 2, Opp chooses and turn 5
    /// is reached, and the last entry is MatchInfo only when completed is true.
    /// </summary>
    private static MatchLog Log(bool completed, params string[] players) => new()
    {
        Players = players,
        MatchId = "m1",
        Entries =
        [
            E(1, ErrorCode.PlayDrawChoice, "Me", StringTable.GetString469()),
            E(1, ErrorCode.HandKept, "Me", value: 6),
            E(1, ErrorCode.TurnStart, "Me", turn: 3),
            E(1, ErrorCode.TurnStart, "Opp", turn: 2),
            E(1, ErrorCode.GameOutcome, "Me", StringTable.GetString331()),
            E(2, ErrorCode.PlayDrawChoice, "Opp", StringTable.GetString469()),
            E(2, ErrorCode.TurnStart, "Opp", turn: 5),
            E(2, ErrorCode.GameOutcome, null, "Me" + StringTable.GetString332()),
            E(2, completed ? ErrorCode.MatchInfo : ErrorCode.Other, null, StringTable.GetString468()),
        ],
    };

    [Fact]
    public void BuildRequest_folds_two_games_and_refuses_unusable_logs()
    {
        // The lower-case "me" still finds the player "Me".
        var request = MatchIngestBuilder.BuildRequest(Log(true, "Me", "Opp"), "me", MtgFormat.Modern, EventType.League, DateTime.UnixEpoch);

        Assert.NotNull(request);
        Assert.Equal((1, 1, GameResult.Loss, true, 3, false), (request.Wins, request.Losses, request.Result, request.OnPlay, request.BestOf, request.IsPartial));
        Assert.Equal("1", request.TeamId);
        var (g1, g2) = (request.Games[0], request.Games[1]);
        // Keeping 6 cards counts as 7 − 6 = 1 mulligan, and game 2 shows no mulligan because no
        // hand entry appears.
        Assert.Equal((GameResult.Win, true, 6, 1, 3), (g1.Result, g1.OnPlay, g1.OpeningHandSize, g1.Mulligans, g1.Turns));
        Assert.Equal((GameResult.Loss, false, 0, 5), (g2.Result, g2.OnPlay, g2.Mulligans, g2.Turns));

        // A name absent from the players gives null, and so does a log without the MatchInfo
        // entry. The latter is accepted only with allowPartialLog, which marks the request
        // partial.
        Assert.Null(MatchIngestBuilder.BuildRequest(Log(true, "X", "Y"), "Me", MtgFormat.Modern, EventType.League, DateTime.UnixEpoch));
        Assert.Null(MatchIngestBuilder.BuildRequest(Log(false, "Me", "Opp"), "Me", MtgFormat.Modern, EventType.League, DateTime.UnixEpoch));
        Assert.True(MatchIngestBuilder.BuildRequest(Log(false, "Me", "Opp"), "Me", MtgFormat.Modern, EventType.League, DateTime.UnixEpoch, allowPartialLog: true)?.IsPartial);
    }
}
