using FenteRen.Core.Entities.Enums;

namespace FenteRen.Core.Models.Companion;

/// <summary>
/// One match folded from a log, ready to send: where and what was played, the local player's team,
/// the result and game score, play/draw of the first game, timestamps, data quality, the match's
/// external id, its games, the opponent tag, best-of, the local deck and whether the log was
/// incomplete.
/// </summary>
public sealed record MatchIngestRequest(
    GamePlatform Platform,
    MtgFormat Format,
    EventType EventType,
    string? EventName,
    string TeamId,
    GameResult Result,
    int Wins,
    int Losses,
    bool? OnPlay,
    DateTime StartedAt,
    DateTime EndedAt,
    DataQuality Quality,
    string ExternalId,
    IReadOnlyList<GameIngestDto> Games,
    string? OpponentArchetype,
    int BestOf,
    string? DeckName,
    IReadOnlyList<DeckCardDto>? Deck,
    bool IsPartial);
