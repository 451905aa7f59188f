// Stand-in for hidden strings: the real text is not part of this source, so every member
// returns a placeholder (its own name) and decodes nothing.
namespace Localization;

/// <summary>
/// Every accessor is static and parameterless and returns the same text on each call, so callers
/// such as the win-chance tests can use one call to build an input and another to look up a factor
/// label, and the two compare equal. The members are numbered with gaps, and each number appears
/// only once, so every accessor returns a distinct string.
/// </summary>
public static class StringDecoder
{
    /// <summary>
    /// nameof is resolved at compile time, so the returned text follows any rename of the method; a
    /// test that stores the result and compares it later still matches, because both sides go
    /// through the same method.
    /// </summary>
    public static string DecodedString22() => nameof(DecodedString22);
    public static string DecodedString135() => nameof(DecodedString135);
    public static string DecodedString136() => nameof(DecodedString136);
    public static string DecodedString137() => nameof(DecodedString137);
    public static string DecodedString139() => nameof(DecodedString139);
    public static string DecodedString140() => nameof(DecodedString140);
    public static string DecodedString141() => nameof(DecodedString141);
    public static string DecodedString142() => nameof(DecodedString142);
    public static string DecodedString143() => nameof(DecodedString143);
    public static string DecodedString144() => nameof(DecodedString144);
    public static string DecodedString145() => nameof(DecodedString145);
    public static string DecodedString146() => nameof(DecodedString146);
    public static string DecodedString147() => nameof(DecodedString147);
    public static string DecodedString148() => nameof(DecodedString148);
    public static string DecodedString149() => nameof(DecodedString149);
    public static string DecodedString150() => nameof(DecodedString150);
    public static string DecodedString151() => nameof(DecodedString151);
    public static string DecodedString152() => nameof(DecodedString152);
    public static string DecodedString153() => nameof(DecodedString153);
    public static string DecodedString154() => nameof(DecodedString154);
    public static string DecodedString155() => nameof(DecodedString155);
    public static string DecodedString156() => nameof(DecodedString156);
    public static string DecodedString157() => nameof(DecodedString157);
    public static string DecodedString158() => nameof(DecodedString158);
    public static string DecodedString159() => nameof(DecodedString159);
    public static string DecodedString160() => nameof(DecodedString160);
    public static string DecodedString161() => nameof(DecodedString161);
    public static string DecodedString162() => nameof(DecodedString162);
    public static string DecodedString163() => nameof(DecodedString163);
    public static string DecodedString164() => nameof(DecodedString164);
    public static string DecodedString165() => nameof(DecodedString165);
    public static string DecodedString166() => nameof(DecodedString166);
    public static string DecodedString167() => nameof(DecodedString167);
    public static string DecodedString168() => nameof(DecodedString168);
    public static string DecodedString169() => nameof(DecodedString169);
    public static string DecodedString170() => nameof(DecodedString170);
    public static string DecodedString171() => nameof(DecodedString171);
    public static string DecodedString172() => nameof(DecodedString172);
    public static string DecodedString173() => nameof(DecodedString173);
    public static string DecodedString174() => nameof(DecodedString174);
    public static string DecodedString175() => nameof(DecodedString175);
    /// <summary>
    /// This value is handed to a Permanent in the board test while the others serve as factor
    /// labels; distinct member names keep it from colliding with any label.
    /// </summary>
    public static string DecodedString195() => nameof(DecodedString195);
}
