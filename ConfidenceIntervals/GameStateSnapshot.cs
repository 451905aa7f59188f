/*
 * Holds one immutable snapshot of game state as a positional record: five required values (name,
 * tags, level, rank, active flag), then optional counters, flags and lists that callers can set by
 * name.
 */
using System.Collections.Generic;

namespace ConfidenceIntervals;
/// <summary>
/// Unset list parameters stay null rather than empty, so readers must check for null. Cost and
/// Power default to 20 and the other numbers to 0. Record equality compares the lists by reference,
/// not by their contents.
/// </summary>
public sealed record GameStateSnapshot(
    string Name,
    IReadOnlyList<string> Tags,
    int Level,
    int Rank,
    bool IsActive,
    int Cost = 20,
    int Power = 20,
    int Toughness = 0,
    int Mana = 0,
    int Speed = 0,
    bool IsTapped = false,
    string Phase = "",
    string Step = "",
    int Turn = 0,
    int Life = 0,
    int Damage = 0,
    int Shield = 0,
    int Energy = 0,
    int HandSize = 0,
    int LibrarySize = 0,
    int GraveyardSize = 0,
    IReadOnlyList<Creature> MyCreatures = null,
    IReadOnlyList<Creature> OppCreatures = null,
    int Attacks = 0,
    int Blocks = 0,
    int Kills = 0,
    bool IsMonarch = false,
    int Draws = 0,
    int Discards = 0,
    ReadingSource Stage = default,
    IReadOnlyList<int> OppSeenGrpIds = null,
    IReadOnlyList<string> MyLandNames = null,
    bool IsFirstTurn = false,
    bool IsCombat = false,
    int Priority = 0,
    IReadOnlyList<int> MyHandGrpIds = null,
    IReadOnlyList<int> MyLandGrpIds = null,
    int ManaPool = 0,
    int ManaSpent = 0,
    IReadOnlyList<Permanent> Board = null,
    IReadOnlyList<string> MyGraveyard = null,
    IReadOnlyList<string> OppGraveyard = null);
