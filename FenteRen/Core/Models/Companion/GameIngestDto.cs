using FenteRen.Core.Entities.Enums;

namespace FenteRen.Core.Models.Companion;

/// <summary>One game of a series, carrying its raw client-measured facts: result,
/// tempo, turn count, mulligans, and the per-card zone presence.</summary>
public sealed record GameIngestDto(
    int GameNumber,
    GameResult Result,
    bool? OnPlay,
    int? OpeningHandSize,
    int? Turns,
    int Mulligans,
    IReadOnlyList<GameCardIngestDto> Cards,
    IReadOnlyList<GameEventIngestDto>? Events = null,
    IReadOnlyList<GameBoardSnapshotDto>? Boards = null);
