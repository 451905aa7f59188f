/*
 * Positional record of per-format price figures, rank and optional rates.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Sideboard;

/// <summary>
/// Record equality compares Values by list reference, not by its elements.
/// </summary>
public sealed record FormatStats(
    MtgFormat Format,
    string Name,
    decimal PriceLow,
    decimal PriceHigh,
    decimal PriceAverage,
    decimal PriceMedian,
    int Rank,
    double? WinRate,
    double? PlayRate,
    IReadOnlyList<decimal> Values);
