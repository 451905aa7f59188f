using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// What a platform provider reports about a log: the items read from it, how far loading got and
/// the quality of the data.
/// </summary>
public sealed class ParseResult
{
    public ParsedItem[] Items { get; init; } = Array.Empty<ParsedItem>();

    public LoadStage Stage { get; init; }

    public DataQuality Quality { get; init; }

    /// <summary>
    /// No items and the default stage, Idle: nothing was loaded.
    /// </summary>
    public static ParseResult Empty(DataQuality quality) => new() { Quality = quality };
}

public sealed class ParsedItem
{
}
