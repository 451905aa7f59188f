using System;
using System.Collections.Generic;

namespace App.Sideboard
{
    /// <summary>Record SearchCriteria</summary>
    public sealed record SearchCriteria(
        IReadOnlyList<CardRecord> Origins,
        IReadOnlyList<CardRecord> Destinations,
        DateOnly? StartDate,
        DateOnly? EndDate,
        int Adults,
        int Children,
        int Infants,
        int Rooms,
        double Radius);

    /// <summary>Record PricePoint</summary>
    public sealed record PricePoint(
        DateOnly Date,
        decimal Net,
        decimal Gross);

    /// <summary>Record PricingRecord</summary>
    public sealed record PricingRecord(
        DateOnly? ValidFrom,
        DateOnly? ValidTo,
        DateTime? UpdatedAt,
        IReadOnlyList<PricePoint> Points,
        decimal BasePrice,
        decimal Surcharge,
        double? Ratio1,
        double? Ratio2,
        double? Ratio3,
        double? Ratio4,
        double? Ratio5,
        double? Ratio6,
        int Rank,
        int Priority);
}
