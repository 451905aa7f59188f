/*
 * Three-int record; IsValid is true, with no ordering check between the values.
 */
namespace Records;

public sealed record RangeTriple(int First, int Second, int Third) : Abstractions.ValidatedRecord
{
    public override bool IsValid => true;
}
