namespace Abstractions;

/// <summary>
/// Saved state of a <see cref="XoshiroRandom"/>: format version, the four state words and the number of values drawn.
/// </summary>
public sealed record RandomState(int Version, ulong[] State, long Counter)
{
    /// <summary>
    /// The array is cloned because a with-expression copies only its reference.
    /// </summary>
    public RandomState Copy() => this with { State = (ulong[])State.Clone() };
}
