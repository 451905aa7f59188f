/*
 * Init-only actor record; every required member, including the nested component records, must be
 * set in the object initializer.
 */
#nullable enable

namespace App.Reporting;

public record ActorDefinition
{
    public required string Title { get; init; }
    public required string Subtitle { get; init; }
    public required string[] Aliases { get; init; }
    public required string Kind { get; init; }
    public required double Power { get; init; }
    public required string[] Skills { get; init; }
    public required string[] Traits { get; init; }
    public required ComponentDefinition[] Components { get; init; }
    public required string[] Groups { get; init; }
    /// <summary>
    /// Only Note and Footer may be omitted; they stay null then.
    /// </summary>
    public string? Note { get; init; }
    public string? Footer { get; init; }
}
