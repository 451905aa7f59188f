/*
 * Immutable positional record summarizing one deck's price range, count and optional score.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Sideboard;

public sealed record DeckSummary(
    string Name,
    MtgFormat Format,
    decimal MinPrice,
    decimal MaxPrice,
    int Count,
    double? Score);
