/*
 * Immutable pair of two ints that always reports itself valid.
 */
namespace IntTuples;

public sealed record IntPair(int First, int Second) : Abstractions.ValidatedRecord
{
    public override bool IsValid => true;
}
