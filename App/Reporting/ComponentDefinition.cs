/*
 * Init-only component record whose four members must all be set in the object initializer.
 */
#nullable enable

namespace App.Reporting;

public record ComponentDefinition
{
    public required string Label { get; init; }
    public required string Value { get; init; }
    public required string[] Options { get; init; }
    public required string Detail { get; init; }
}
