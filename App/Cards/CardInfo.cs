/*
 * Immutable record of one card's identity, image link, optional prices and update time.
 */
using System;

namespace App.Cards;

public sealed record CardInfo(
    string Name,
    string SetCode,
    string Number,
    string Language,
    string ImageUrl,
    decimal? LowPrice,
    decimal? MarketPrice,
    DateTime LastUpdated);
