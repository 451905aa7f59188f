/*
 * Init-only item record requiring Key, Label and Code; the other text members and Tags may be
 * null.
 */
#nullable enable

namespace App.Reporting;

public record ItemDefinition
{
    public required string Key { get; init; }
    public required string Label { get; init; }
    public required string Code { get; init; }
    public string? Description { get; init; }
    public string? Remarks { get; init; }
    public string? Comment { get; init; }
    public string[]? Tags { get; init; }
    /// <summary>
    /// Defaults to false when omitted.
    /// </summary>
    public bool IsEnabled { get; init; }
}
