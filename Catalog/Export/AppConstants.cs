/*
 * Gathers the export code's fixed strings: two image path segments taken from CardImageUrls, two
 * cache-key delimiters, and the verification messages, whose Always-add prefixes, name separator
 * and suffix fit around a list of card names.
 */
namespace Catalog.Export;

/// <summary>Fixed texts and delimiters shared by the export, signature and verification helpers.</summary>
public static class AppConstants
{
    /// <summary>
    /// These are const copies, inlined into each user at compile time, so a change to the
    /// CardImageUrls segments reaches other assemblies only after they rebuild.
    /// </summary>
    public const string SmallImagePath = CardImageUrls.SmallImageSegment;
    public const string NormalImagePath = CardImageUrls.NormalImageSegment;

    public const string CacheKeyJoinDelimiter = "|";
    public const string CacheKeyPairDelimiter = ":";

    public const string VerificationMissingPricesUpdatedTimestamp = "Missing prices-updated timestamp.";
    public const string VerificationMissingTitanAndMtgPrices = "Missing Titan and MTG prices.";
    public const string VerificationMissingTitanPrice = "Missing Titan price.";
    public const string VerificationMissingMtgPrice = "Missing MTG price.";
    public const string VerificationDefaultSwapCounts = "Swap counts are still the defaults.";
    public const string VerificationAlwaysAddOutPrefix = "Always add out: ";
    public const string VerificationAlwaysAddInPrefix = "Always add in: ";
    public const string VerificationCardNameSeparator = ", ";
    public const string VerificationCardNameSuffix = ".";
}
