using System.Collections.Generic;

using Api.Services;

namespace Abstractions;

/// <summary>
///     Immutable snapshot of a game at one point in time.
/// </summary>
public sealed record GameSnapshot(
    int Turn,
    long Timestamp,
    int ActivePlayer,
    LayoutOptions Phase,
    LayoutMetrics Step,
    int PriorityPlayer,
    int WinnerCandidate,
    IReadOnlyList<RankingProfile> Players,
    IReadOnlyList<UsageSnapshot> Stack,
    IReadOnlyList<UsageSnapshot> Graveyard,
    IReadOnlyDictionary<string, Definition> Counters,
    IReadOnlyList<CardState> Cards,
    IReadOnlyList<ErrorDetail> Triggers,
    IReadOnlyList<string> Log,
    int? WinnerSeat = null,
    IReadOnlyList<int>? CombatSeats = null,
    IReadOnlyList<int>? CombatDamageConfirmed = null);
