/*
 * Two enums: FeatureFlags, a bit set into which KeywordSetFactory.Create ORs its six named ability
 * flags and which KeywordSet.Has tests, and DisplayMode, eight numbered options.
 */
namespace Catalog.Export
{
    [Flags]
    public enum FeatureFlags
    {
        /// <summary>
        /// None is 0, so KeywordSet.Has(None) is true for any card, since (flags &amp; 0) == 0.
        /// </summary>
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit11 = 2048,
        Bit12 = 4096,
        Bit13 = 8192,
        Bit14 = 16384,
        Bit15 = 32768,
        Bit16 = 65536,
        Bit17 = 131072,
        Bit18 = 262144,
        Bit19 = 524288,
        Evasion = 1048576,
        CreatureType = 2097152,
        ProgressiveActivation = 4194304,
        ReactiveTriggering = 8388608,
        ActiveAbilityInstant = 16777216,
        ManaRamp = 33554432,
    }

    public enum DisplayMode
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
        Option7 = 7,
    }
}
