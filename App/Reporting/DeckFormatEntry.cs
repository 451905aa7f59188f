using FenteRen.Core.Entities.Enums;

namespace App.Reporting;

/// <summary>A named deck's entry count within one format.</summary>
public sealed record class DeckFormatEntry(string Name, MtgFormat Format, int Count);
