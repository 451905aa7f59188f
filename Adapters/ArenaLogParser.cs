/*
 * Reports the Mtga platform and answers GetPlatformInfo with an Unavailable result holding no
 * items, whether or not the log has any lines.
 */
using App.MatchIngest;
using FenteRen.Core.Entities.Enums;

namespace Adapters;

public sealed class ArenaLogParser : IPlatformProvider {
    public GamePlatform Platform => GamePlatform.Mtga;

    public ParseResult GetPlatformInfo(string path) {
        if (LogReader.ReadLines(path).ToList().Count == 0)
            return ParseResult.Empty(DataQuality.Unavailable);

        return new ParseResult {
            Items = Array.Empty<ParsedItem>(),
            Stage = LoadStage.None,
            Quality = DataQuality.Unavailable,
        };
    }
}
