/*
 * Describes one card offered in an account's listing: regular and foil quantities, a release date,
 * a nullable low, high, average and trend price range, and an optional link to a CardPrice
 * snapshot. State is held in private fields behind Get/Set pairs with nothing derived between
 * them, so the average and trend are stored as supplied rather than computed from low and high.
 */
using Abstractions;
using Resources;

namespace Accounts;

/// <summary>
/// A card offered in an account's listing, with quantities and price range.
/// </summary>
public sealed class CardListing
{
    private int _quantity;
    private int _foilQuantity;
    /// <summary>
    /// Defaults to DateOnly.MinValue until SetReleaseDate runs.
    /// </summary>
    private DateOnly _releaseDate;
    private decimal? _priceLow;
    private decimal? _priceHigh;
    private decimal? _priceAverage;
    private decimal? _priceTrend;
    /// <summary>
    /// Null until SetCardPrice links a snapshot, and the listing's own price fields stay separate
    /// from those on CardPrice.
    /// </summary>
    private CardPrice? _cardPrice;
    /// <summary>
    /// Starts with a value from IdGenerator.Generate() rather than empty, and _listedAt with the
    /// UTC construction time.
    /// </summary>
    private string _note = IdGenerator.Generate();
    private DateTime _listedAt = DateTime.UtcNow;

    public int GetQuantity() => _quantity;

    public void SetQuantity(int value) => _quantity = value;

    public int GetFoilQuantity() => _foilQuantity;

    public void SetFoilQuantity(int value) => _foilQuantity = value;

    public string GetNote() => _note;

    public void SetNote(string value) => _note = value;

    public DateOnly GetReleaseDate() => _releaseDate;

    public void SetReleaseDate(DateOnly value) => _releaseDate = value;

    public decimal? GetPriceLow() => _priceLow;

    public void SetPriceLow(decimal? value) => _priceLow = value;

    public decimal? GetPriceHigh() => _priceHigh;

    public void SetPriceHigh(decimal? value) => _priceHigh = value;

    public decimal? GetPriceAverage() => _priceAverage;

    public void SetPriceAverage(decimal? value) => _priceAverage = value;

    public decimal? GetPriceTrend() => _priceTrend;

    public void SetPriceTrend(decimal? value) => _priceTrend = value;

    public DateTime GetListedAt() => _listedAt;

    public void SetListedAt(DateTime value) => _listedAt = value;

    public CardPrice? GetCardPrice() => _cardPrice;

    public void SetCardPrice(CardPrice value) => _cardPrice = value;
}
