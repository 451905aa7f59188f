/*
 * Holds one card's display values as an immutable record, compared field by field.
 */
using Abstractions;

namespace App.Cards;

/// <summary>
/// Price may be null, and Copies defaults to zero when omitted.
/// </summary>
public sealed record CardSummary(
    string Name,
    string ManaCost,
    int ConvertedManaCost,
    string Text,
    byte Power,
    byte Toughness,
    decimal? Price,
    string SetCode,
    string Artist,
    CardLegalityStatus Rarity,
    bool IsFoil,
    byte Copies = 0);
