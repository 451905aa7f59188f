using App.ArticleScoring;
using System;
using System.Collections.Generic;

namespace Abstractions;

/// <summary>
///     Immutable snapshot of a single card's state.
/// </summary>
public sealed record CardState(
    Guid Id,
    int Level,
    int SortOrder,
    Phase Zone,
    CardKind Kind,
    int Strength,
    Rarity Rarity,
    SetInfo SetInfo,
    string Note,
    ColorFlags ColorFlags,
    bool IsFoil,
    IReadOnlyList<UsageSnapshot> Abilities,
    IReadOnlyList<UsageSnapshot> Tags);
