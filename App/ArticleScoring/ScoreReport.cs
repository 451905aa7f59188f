/*
 * Immutable records carry scoring results: ArticleFlag marks one article with a reason and score,
 * while ScoreReport holds summary statistics plus a ScoreBreakdown of score components, and every
 * property is init-only.
 */
using System.Collections.Generic;
using FenteRen.Core.Entities.Enums;

namespace App.ArticleScoring;

public sealed record ArticleFlag
{
    public bool IsHidden { get; init; }
    public bool IsDismissed { get; init; }
    public string? Title { get; init; }
    public ArticleFlagReason? Reason { get; init; }
    public ArticleScore? Score { get; init; }
    public ArticleSource? Source { get; init; }
    public float[]? Weights { get; init; }

    /// <summary>
    /// The empty flag is dismissed and leaves every other property at its default, so Title,
    /// Reason, Score, Source and Weights are null.
    /// </summary>
    public static ArticleFlag CreateEmpty() => new() { IsDismissed = true };

    /// <summary>
    /// Source and Weights stay null and IsDismissed stays false.
    /// </summary>
    public static ArticleFlag Create(string title, ArticleFlagReason reason, ArticleScore score) =>
        new()
        {
            IsHidden = false,
            Title = title,
            Reason = reason,
            Score = score
        };
}

public sealed record ScoreReport
{
    public decimal Total { get; init; }
    public double Mean { get; init; }
    public double Median { get; init; }
    public double Variance { get; init; }
    public double StandardDeviation { get; init; }
    public double Minimum { get; init; }
    public double Maximum { get; init; }
    public decimal Lowest { get; init; }
    public decimal Highest { get; init; }
    public bool IsComplete { get; init; }
    /// <summary>
    /// Starts as an empty breakdown rather than null when an initializer does not set it.
    /// </summary>
    public ScoreBreakdown Breakdown { get; init; } = new();
}

public sealed record ScoreBreakdown
{
    public decimal Base { get; init; }
    public decimal Bonus { get; init; }
    public decimal Penalty { get; init; }
    public decimal Adjustment { get; init; }
    public decimal Floor { get; init; }
    public decimal Ceiling { get; init; }
    /// <summary>
    /// The dictionary itself stays mutable even though the property is init-only.
    /// </summary>
    public Dictionary<int, decimal> Buckets { get; init; } = new();
}
