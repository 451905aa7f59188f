/*
 * Companion enums for collection sorting, match sides, MTGO collection sync actions and stats
 * grouping; members take implicit values in declaration order from zero, so inserting one
 * renumbers every later member.
 */
namespace FenteRen.Core.Models.Companion
{
    public enum CollectionSort
    {
        Name,
        Quantity,
        Price,
        Rarity,
        Set,
    }

    public enum MatchArchetypeSide
    {
        Mine,
        Opponent,
    }

    public enum MtgoCollectionSyncAction
    {
        WaitForClient,
        HoldForCorroboration,
        Send,
        SendForced,
    }

    public enum StatsCategory
    {
        All,
        Constructed,
        Limited,
    }

    public enum StatsPivot
    {
        Deck,
        Format,
        Platform,
        OpponentArchetype,
        Colors,
        Opponent,
        Event,
        ColorMatchup,
    }
}
