namespace App.Cards;

/// <summary>
/// Weight holds 0 to 255; Rank may be null; equality compares every field.
/// </summary>
public sealed record TypeLineInfo(
    string Name,
    string TypeLine,
    byte Weight,
    bool IsLegendary,
    int? Rank,
    bool IsBasic);
