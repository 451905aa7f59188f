namespace Catalog.Export;

/// <summary>
/// Colour-pool legality as in Commander: a pool is legal when each of its colours is in the legal
/// set, so a colourless (empty) pool is always legal.
/// </summary>
public static class EdhColorPool
{
    public static bool IsLegalColorPool(string pool, string legal) => pool.All(legal.Contains);
}
