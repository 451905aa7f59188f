using App.ArticleScoring;

namespace Catalog.Export;

/// <summary>
/// Immutable snapshot of the draft state at one pick.
/// </summary>
public sealed record DraftSnapshot(
    int PackNumber,
    bool IsFinal,
    string ColorFilter,
    IReadOnlyList<CardInfo> Pool,
    IReadOnlyList<CardInfo> Candidates,
    int PickNumber,
    int PackSize);
