namespace Catalog.Export;

/// <summary>
/// The five mana colours as letters in WUBRG order, the alphabet of colour strings like "WU".
/// All is every colour at once, the fallback pair when nothing picks one; LegalPool is the set a
/// card's colour pool must keep within.
/// </summary>
public static class ManaColors
{
    public const string Chars = "WUBRG";
    public const string All = Chars;
    public const string LegalPool = Chars;
}
