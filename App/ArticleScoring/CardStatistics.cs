/*
 * Immutable positional record grouping a label with six numeric measures.
 */
namespace App.ArticleScoring;

public record CardStatistics(string Label, int Width, int Height, decimal Scale, int Depth, int Layer);
