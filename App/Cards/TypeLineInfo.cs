namespace App.Cards;

/// <summary>
/// ColorBits holds 0 to 255; CopyCap may be null; equality compares every field.
/// </summary>
public sealed record TypeLineInfo(
    string Name,
    string TypeLine,
    byte ColorBits,
    bool IsLegendary,
    int? CopyCap,
    bool IsBasic);
