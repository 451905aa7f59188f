/*
 * Catalog enums with positional member names; every member has an explicit value counting from
 * zero, so the numbers hold if members are moved.
 */
namespace Catalog
{
    public enum ImportStatus
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
    }

    public enum SyncPhase
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }

    public enum CacheLevel
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
    }

    public enum RetryPolicy
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }
}
