/*
 * Contract for a per-platform component: it reports its platform and parses a given path into a
 * result.
 */
using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;
public interface IPlatformProvider
{
    GamePlatform Platform { get; }
    ParseResult GetPlatformInfo(string path);
}
