/*
 * Immutable positional record holding a key, a value, a rank and a minimum and maximum price.
 */
namespace App.ArticleScoring;

public record CardPrice(string Key, string Value, int Rank, decimal MinPrice, decimal MaxPrice);
