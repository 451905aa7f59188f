/*
 * Immutable three-int record whose IsValid is true for any values.
 */
namespace IntTuples;

public sealed record IntTriple(int First, int Second, int Third) : Abstractions.ValidatedRecord
{
    public override bool IsValid => true;
}
