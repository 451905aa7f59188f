using FenteRen.Core.Entities.Enums;
using FenteRen.Core.Models.Companion;

namespace App.MatchIngest;

/// <summary>
/// Converts a parsed match log into the match ingest payload
/// (<see cref="MatchIngestRequest"/>).
/// </summary>
public static class MatchIngestBuilder
{
    /// <summary>Cap on ingested events per game.</summary>
    private const int EventCap = 2500;

    /// <summary>Cap on the decoded text field of each outgoing event.</summary>
    private const int StringCap = 300;

    /// <summary>
    /// Folds one log snapshot into a ready-to-POST matchup block.
    /// </summary>
    /// <param name="log">The parsed match log.</param>
    /// <param name="meUserId">The local player's name as it appears in the log.</param>
    /// <param name="format">The format of the tagged event.</param>
    /// <param name="eventType">The event the matches were played in.</param>
    /// <param name="playedAt">When the event started — every game shares the block's timestamp.</param>
    /// <param name="myDeck">The local player's deck as <c>CardName → quantity</c>. Optional.</param>
    /// <param name="memoryCards">Card lists captured from memory, keyed by game number. Optional.</param>
    /// <param name="opponentArchetype">Manual tag for the opponent’s deck. Optional.</param>
    /// <param name="rankContext">Free-form tag sent as the event name. Optional.</param>
    /// <param name="allowPartialLog">
    /// When <see langword="true"/>, logs that never reached the completion marker
    /// still build a block as long as a game outcome was logged.
    /// </param>
    /// <returns>
    /// The block, or <see langword="null"/> when nothing usable could be folded —
    /// no local player, no entries, a log whose players do not include the local player,
    /// no decidable games, or an incomplete log unless <paramref name="allowPartialLog"/> is set.
    /// </returns>
    public static MatchIngestRequest? BuildRequest(
        MatchLog log,
        string meUserId,
        MtgFormat format,
        EventType eventType,
        DateTime playedAt,
        IReadOnlyDictionary<string, int>? myDeck = null,
        IReadOnlyDictionary<int, ZoneSnapshot>? memoryCards = null,
        string? opponentArchetype = null,
        string? rankContext = null,
        bool allowPartialLog = false)
    {
        if (string.IsNullOrWhiteSpace(meUserId) || log.Entries.Count == 0)
            return null;

        // The log's player list has to include the local player once it has two or more entries. A
        // shorter list is let through, because a missing name can't be told apart from one that
        // wasn't logged.
        if (log.Players.Count >= 2
            && !log.Players.Any(n => string.Equals(n, meUserId, StringComparison.OrdinalIgnoreCase)))
            return null;

        bool completed = log.Entries.Any(e =>
            e.Type == ErrorCode.MatchInfo
            && e.Message.Contains(StringTable.GetString468(), StringComparison.OrdinalIgnoreCase));
        bool hasOutcome = log.Entries.Any(e =>
            e.Type == ErrorCode.GameOutcome
            && e.Message.Contains(StringTable.GetString331(), StringComparison.OrdinalIgnoreCase));
        // A complete log always builds. An incomplete one builds only when partial logs are
        // allowed and a game outcome was logged.
        if (!completed && !(allowPartialLog & hasOutcome))
            return null;

        string myTeamId = log.TeamOf(meUserId);
        List<int> gameIds = log.Entries
            .Select(e => e.GameNumber)
            .Distinct()
            .OrderBy(n => n)
            .ToList();

        var games = new List<GameIngestDto>();
        int wins = 0, losses = 0;
        bool? openerWasOnPlay = null;

        foreach (int gameNum in gameIds)
        {
            // Every message tagged with this game, with its position in the whole log.
            var gameMsgs = log.Entries
                .Select((e, i) => (Entry: e, Index: i))
                .Where(t => t.Entry.GameNumber == gameNum)
                .ToList();
            var entries = gameMsgs.Select(t => t.Entry).ToList();

            // The per-game outcome: the declared winner, else a logged loss of the
            // local player; games with neither are skipped.
            string? winner = entries.LastOrDefault(e =>
                e.Type == ErrorCode.GameOutcome
                && e.Message.Contains(StringTable.GetString331(), StringComparison.OrdinalIgnoreCase))?.Player;
            bool won;
            if (winner is not null)
            {
                won = string.Equals(winner, meUserId, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                // With no declared winner, a logged loss naming the local player counts as a loss.
                // A game with neither is skipped and doesn't count as a win or a loss.
                if (!entries.Any(e =>
                    e.Type == ErrorCode.GameOutcome
                    && e.Message.Contains(meUserId + StringTable.GetString332(), StringComparison.OrdinalIgnoreCase)))
                    continue;
                won = false;
            }
            if (won) wins++; else losses++;

            // Play/draw: whoever made the pre-game choice.
            LogEntry? choice = entries.FirstOrDefault(e =>
                e.Type == ErrorCode.PlayDrawChoice
                && e.Message.Contains(StringTable.GetString469(), StringComparison.OrdinalIgnoreCase));
            bool? wentFirst = choice is not null
                ? string.Equals(choice.Player, meUserId, StringComparison.OrdinalIgnoreCase)
                : null;
            // Only the lowest game number sets the match-level play/draw flag. If that game is
            // skipped for lack of an outcome, the flag stays null.
            if (gameNum == gameIds[0])
                openerWasOnPlay = wentFirst;

            int? keptHand = entries.LastOrDefault(e =>
                e.Type == ErrorCode.HandKept
                && string.Equals(e.Player, meUserId, StringComparison.OrdinalIgnoreCase))?.Value;
            // Mulligans are derived from the kept hand size: keeping 5 gives 7 − 5 = 2. If no hand
            // was kept, or the kept size is over 7, the count is 0.
            int mulligans = keptHand is int kept && kept <= 7 ? 7 - kept : 0;
            // The highest turn number logged. Turn starts without a number count as 0, and a game
            // with no turn starts sends null.
            int maxTurn = entries
                .Where(e => e.Type == ErrorCode.TurnStart)
                .Select(e => e.Turn.GetValueOrDefault())
                .DefaultIfEmpty(0)
                .Max();

            var cards = new List<GameCardIngestDto>();
            ZoneSnapshot? memory = null;
            AppendCounts(entries, meUserId, GameCardZone.DeckOpening, cards);
            // These counts are keyed by team id rather than player name, so they only match
            // entries whose Player field holds that id.
            AppendCounts(entries, myTeamId, GameCardZone.HandClosing, cards);
            if (memoryCards is not null && memoryCards.TryGetValue(gameNum, out memory))
            {
                // Memory-captured lists are only added when a snapshot exists for this game
                // number.
                AppendCounts(memory.HandCards, GameCardZone.MySideboardAtStart, cards);
                AppendCounts(memory.GraveyardCards, GameCardZone.OpponentSideboard, cards);
            }

            var events = SequencePlay(gameMsgs, meUserId, memory?.LifeEvents);
            IReadOnlyList<GameBoardSnapshotDto>? boards = memory?.BoardSnapshots;

            games.Add(
                new GameIngestDto(
                    gameNum,
                    won ? GameResult.Win : GameResult.Loss,
                    wentFirst,
                    keptHand,
                    maxTurn > 0 ? maxTurn : (int?)null,
                    mulligans,
                    cards.Count > 0 ? cards : null,
                    events.Count > 0 ? events : null,
                    boards is { Count: > 0 } ? boards : null
                )
            );
        }

        if (games.Count == 0)
            return null;

        return new MatchIngestRequest(
            GamePlatform.Mtga,
            format,
            eventType,
            string.IsNullOrWhiteSpace(rankContext) ? null : rankContext,
            myTeamId,
            wins > losses ? GameResult.Win : GameResult.Loss,
            wins,
            losses,
            openerWasOnPlay,
            playedAt,
            playedAt,
            DataQuality.FullLog,
            StringTable.GetString296() + log.MatchId,
            games,
            string.IsNullOrWhiteSpace(opponentArchetype) ? null : opponentArchetype,
            games.Count > 1 ? 3 : 1,
            null,
            myDeck is { Count: > 0 }
                ? myDeck.Select(kv => new DeckCardDto(kv.Key, kv.Value, StringTable.GetString470(), null)).ToList()
                : null,
            !completed
        );
    }

    /// <summary>
    /// Orders the in-game action list, merging the captured life samples in by log position.
    /// </summary>
    private static List<GameEventIngestDto> SequencePlay(
        IReadOnlyList<(LogEntry Entry, int Index)> indexed,
        string meUserId,
        IReadOnlyList<LifeSnapshot>? life)
    {
        var events = new List<GameEventIngestDto>();
        // Life markers are merged with the play stream by position
        // instead of batched at the head.
        var lifeQueue = (life ?? Array.Empty<LifeSnapshot>()).OrderBy(l => l.Index).ToList();
        int lifeIdx = 0;
        // int.MinValue can't match a real total, so the first sample always emits both players'
        // life; after that, a side emits only when its total changes.
        int lastMyLife = int.MinValue;
        int lastOpponentLife = int.MinValue;
        int eventIndex = 0;
        int? currentTurn = null;
        bool? turnIsMine = null;

        foreach (var (m, index) in indexed)
        {
            // Only the message loop and the reveal loop check EventCap. Life markers and the final
            // flush still add events, so the list can end up longer than the cap.
            if (events.Count >= EventCap) break;

            // Life samples whose log position is at or before this message go out first, so a life
            // change lands ahead of the action that follows it in the log.
            EmitLifeUpTo(index);

            bool? mine = m.Player is not null
                ? string.Equals(m.Player, meUserId, StringComparison.OrdinalIgnoreCase)
                : null;
            var who = Truncate(Formatter.GetActor(m.Message));
            var target = m.Cards.Count > 0 ? m.Cards[0].CardName : null;
            switch (m.Type)
            {
                case ErrorCode.TurnStart:
                    currentTurn = m.Turn;
                    turnIsMine = mine;
                    events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString253(), mine, null, null, null, m.Turn, who));
                    continue;
                case ErrorCode.HandKept:
                    events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString255(), mine, null, null, null, m.Value, who));
                    continue;
                case ErrorCode.Mulligan:
                    events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString297(), mine, null, null, null, m.Value, who));
                    continue;
                case ErrorCode.Concession:
                    events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString260(), mine, null, null, null, null, who));
                    continue;
                case ErrorCode.CardsRevealed:
                    foreach (var card in m.Cards)
                    {
                        if (events.Count >= EventCap) break;
                        // Revealed cards are flagged for the side opposite the one that logged the
                        // reveal. The cap is checked per card, so one reveal can't push the list
                        // past EventCap.
                        events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString298(), !mine, card.CardName, null, null, null, who));
                    }
                    continue;
                case ErrorCode.Target:
                    // The side flag follows whose turn it is rather than who logged the entry, and
                    // is negated; it stays null until the first TurnStart. The second card, if
                    // any, goes in the detail slot.
                    events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString299(), !turnIsMine, target, null, m.Cards.Count > 1 ? m.Cards[1].CardName : null, null, who));
                    continue;
                case ErrorCode.SpellCast:
                case ErrorCode.CardPlayed:
                case ErrorCode.Attack:
                case ErrorCode.Block:
                    // These four types, and any type without a case here, fall through to the
                    // shared add below, labelled by EventLabel and carrying the message detail.
                    break;
                case ErrorCode.GameStart:
                case ErrorCode.Shuffle:
                case ErrorCode.PlayDrawChoice:
                case ErrorCode.MatchInfo:
                    // Setup and match-level messages add no event; they are already covered by the
                    // per-game fields.
                    continue;
            }

            events.Add(new GameEventIngestDto(eventIndex++, currentTurn, EventLabel(m.Type), mine, target, null, Formatter.GetDetail(m.Message), null, who));
        }
        // Flushes every remaining life sample after the last message, including samples whose
        // position lies past this game's entries.
        EmitLifeUpTo(int.MaxValue);

        return events;

        void EmitLifeUpTo(int position)
        {
            while (lifeIdx < lifeQueue.Count && lifeQueue[lifeIdx].Index <= position)
            {
                var l = lifeQueue[lifeIdx++];
                if (l.Life != lastMyLife)
                {
                    events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString270(), true, null, null, null, l.Life, null));
                    lastMyLife = l.Life;
                }
                // OpponentLife is sent with mine = false; Life is the local player's total.
                if (l.OpponentLife != lastOpponentLife)
                {
                    events.Add(new GameEventIngestDto(eventIndex++, currentTurn, StringTable.GetString270(), false, null, null, null, l.OpponentLife, null));
                    lastOpponentLife = l.OpponentLife;
                }
            }
        }
    }

    private static string EventLabel(ErrorCode type) => type switch
    {
        ErrorCode.SpellCast => StringTable.GetString266(),
        ErrorCode.CardPlayed => StringTable.GetString265(),
        ErrorCode.Attack => StringTable.GetString300(),
        ErrorCode.Block => StringTable.GetString301(),
        ErrorCode.Draw => StringTable.GetString302(),
        ErrorCode.Discard => StringTable.GetString303(),
        ErrorCode.Activate => StringTable.GetString304(),
        ErrorCode.Trigger => StringTable.GetString305(),
        ErrorCode.LifeChange => StringTable.GetString306(),
        ErrorCode.GameOutcome => StringTable.GetString307(),
        _ => StringTable.GetString308(),
    };

    private static string Truncate(string text)
    {
        // Cuts text to the first StringCap characters; shorter text is returned unchanged.
        if (text.Length > StringCap)
            return text.Substring(0, StringCap);
        return text;
    }

    private static void AppendCounts(
        IReadOnlyList<LogEntry> entries,
        string? who,
        GameCardZone zone,
        List<GameCardIngestDto> output)
    {
        // No counts are added for a null player or team.
        if (who is null)
            return;

        foreach (var grp in entries
                     .Where(e => e.Type == ErrorCode.CardPlayed
                                 && string.Equals(e.Player, who, StringComparison.OrdinalIgnoreCase))
                     .SelectMany(e => e.Cards)
                     .GroupBy(c => c.CardName, StringComparer.OrdinalIgnoreCase))
            output.Add(
                new GameCardIngestDto(
                    grp.Key,
                    zone,
                    grp.Count(),
                    null
                )
            );
    }

    private static void AppendCounts(
        IReadOnlyList<string> names,
        GameCardZone zone,
        List<GameCardIngestDto> output)
    {
        // Blank names are dropped, and names that differ only by case are counted together; the
        // first spelling seen is the one sent.
        foreach (var grp in names.Where(n => !string.IsNullOrWhiteSpace(n))
                                 .GroupBy(n => n, StringComparer.OrdinalIgnoreCase))
            output.Add(
                new GameCardIngestDto(
                    grp.Key,
                    zone,
                    grp.Count(),
                    null
                )
            );
    }

    /// <summary>
    /// Card lists, life samples and board snapshots captured from memory for one game.
    /// </summary>
    public sealed record ZoneSnapshot(
        IReadOnlyList<string> HandCards,
        IReadOnlyList<string> GraveyardCards,
        IReadOnlyList<LifeSnapshot>? LifeEvents = null,
        IReadOnlyList<GameBoardSnapshotDto>? BoardSnapshots = null
    );

    /// <summary>
    /// One life sample: its position in the log and the two players' totals.
    /// </summary>
    public sealed record LifeSnapshot(
        int Index,
        int Life,
        int OpponentLife
    );
}
