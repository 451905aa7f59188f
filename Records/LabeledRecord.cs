/*
 * Number, Label and Index record; IsValid returns true for any values, even a null Label.
 */
namespace Records;

public sealed record LabeledRecord(int Number, string Label, int Index) : Abstractions.ValidatedRecord
{
    public override bool IsValid => true;
}
