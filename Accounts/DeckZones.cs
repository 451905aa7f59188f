/*
 * Names the four deck zones and offers predicates that test a zone code against them. Every test
 * goes through one case-insensitive ordinal comparison. Several predicates are aliases of one
 * another.
 */
namespace Accounts;

public static class DeckZones
{
    public const string MainZone = "Main";
    public const string SideboardZone = "Sideboard";
    public const string CommanderZone = "Commander";
    public const string MaybeZone = "Maybe";

    /// <summary>
    /// Ordinal and case-insensitive, so "main" and "MAIN" both match MainZone.
    /// </summary>
    private static bool EqualsTo(string value, string other) =>
        string.Equals(value, other, System.StringComparison.OrdinalIgnoreCase);

    public static readonly string[] KnownZones = [MainZone, SideboardZone, CommanderZone, MaybeZone];

    /// <summary>
    /// True for any string other than Maybe, including names outside KnownZones.
    /// </summary>
    public static bool IsNotMaybe(string value)
    {
        return !EqualsTo(value, MaybeZone);
    }

    public static bool IsMainSideboardOrCommander(string value) =>
        EqualsTo(value, MainZone) || EqualsTo(value, SideboardZone) || EqualsTo(value, CommanderZone);

    /// <summary>
    /// Both aliases delegate to IsNotMaybe and return the same result.
    /// </summary>
    public static bool IsNotMaybeZone(string value) => IsNotMaybe(value);
    public static bool IsOutsideMaybe(string value) => IsNotMaybe(value);

    public static bool IsMain(string value) => EqualsTo(value, MainZone);
    public static bool IsSideboard(string value) => EqualsTo(value, SideboardZone);
    /// <summary>
    /// Also accepts the alias string returned by IdGenerator.CommanderAlias.
    /// </summary>
    public static bool IsCommanderZone(string value) =>
        EqualsTo(value, CommanderZone) || EqualsTo(value, Resources.IdGenerator.CommanderAlias());
    public static bool IsMaybe(string value) => EqualsTo(value, MaybeZone);
}
