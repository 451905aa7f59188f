/*
 * Mutable deck settings that tie a format to an optional catalog entry, owner profile, deck record
 * and account, with counts, ratios and bounds stored unchecked.
 */
using System;
using Abstractions;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public sealed class Deck2
{
    public int Count { get; set; }

    public int Position { get; set; }

    public MtgFormat Format { get; set; }

    /// <summary>
    /// Each new instance gets its own value from Resources.IdGenerator.wat().
    /// </summary>
    public string Name { get; set; } = Resources.IdGenerator.wat();

    public int? Maximum { get; set; }

    public string? Code { get; set; }

    public CatalogEntry? Catalog { get; set; }

    public double Ratio { get; set; }

    public int? Minimum { get; set; }

    public double? Discount { get; set; }

    public string? Label { get; set; }

    public string? Notes { get; set; }

    public double? Rate { get; set; }

    public string? Alias { get; set; }

    public double? Score { get; set; }

    /// <summary>
    /// StartedAt and EndedAt both default to UTC time at construction, so a fresh instance has a
    /// near-zero span.
    /// </summary>
    public DateTime StartedAt { get; set; } = DateTime.UtcNow;

    public DateTime EndedAt { get; set; } = DateTime.UtcNow;

    public OwnerProfile? Library { get; set; }

    public DeckRecord? Rules { get; set; }

    public Account? Terms { get; set; }
}
