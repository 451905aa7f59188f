/*
 * Carries a price snapshot for one card printing: descriptive text such as card name, set, rarity,
 * artist and oracle text, alongside several nullable price figures and two timestamps. Almost all
 * state sits in private fields behind Get/Set methods; only Name and Description are
 * auto-properties. Nothing here computes or relates the prices, so low, market, foil, buy, sell
 * and trend values are stored independently as supplied.
 */
using Resources;

namespace Abstractions;

/// <summary>
/// Price snapshot for a single card printing.
/// </summary>
public sealed class CardPrice
{
    private int _code;
    /// <summary>
    /// Null means no rank has been set, so callers must handle the missing case rather than reading
    /// it as zero.
    /// </summary>
    private int? _rank;
    private string? _cardName;
    private string? _setCode;
    private string? _rarity;
    private string? _artist;
    /// <summary>
    /// Each price field is decimal? and starts null, which keeps an absent price distinct from a
    /// price of 0.
    /// </summary>
    private decimal? _lowPrice;
    private string? _manaCost;
    private string? _typeLine;
    private string? _oracleText;
    private decimal? _marketPrice;
    private decimal? _foilPrice;
    private decimal? _buyPrice;
    private decimal? _sellPrice;
    private decimal? _trend;
    /// <summary>
    /// _updatedAt starts null, while _fetchedAt below is filled with the UTC time at construction.
    /// </summary>
    private DateTime? _updatedAt;
    private DateTime _fetchedAt = DateTime.UtcNow;

    public int GetCode() => _code;

    public void SetCode(int value) => _code = value;

    /// <summary>
    /// Name and Description are each filled from a separate IdGenerator.Generate() call at
    /// construction rather than from card data; the card's own name lives in the field read by
    /// GetCardName.
    /// </summary>
    public string Name { get; set; } = IdGenerator.Generate();

    public string Description { get; set; } = IdGenerator.Generate();

    public int? GetRank() => _rank;

    public void SetRank(int? value) => _rank = value;

    public string? GetCardName() => _cardName;

    /// <summary>
    /// Takes a non-nullable string, yet GetCardName is nullable because the field starts null; the
    /// other text setters follow the same pattern.
    /// </summary>
    public void SetCardName(string value) => _cardName = value;

    public string? GetSetCode() => _setCode;

    public void SetSetCode(string value) => _setCode = value;

    public string? GetRarity() => _rarity;

    public void SetRarity(string value) => _rarity = value;

    public string? GetArtist() => _artist;

    public void SetArtist(string value) => _artist = value;

    public decimal? GetLowPrice() => _lowPrice;

    public void SetLowPrice(decimal? value) => _lowPrice = value;

    public string? GetManaCost() => _manaCost;

    public void SetManaCost(string value) => _manaCost = value;

    public string? GetTypeLine() => _typeLine;

    public void SetTypeLine(string value) => _typeLine = value;

    public string? GetOracleText() => _oracleText;

    public void SetOracleText(string value) => _oracleText = value;

    public decimal? GetMarketPrice() => _marketPrice;

    public void SetMarketPrice(decimal? value) => _marketPrice = value;

    public decimal? GetFoilPrice() => _foilPrice;

    public void SetFoilPrice(decimal? value) => _foilPrice = value;

    public decimal? GetBuyPrice() => _buyPrice;

    public void SetBuyPrice(decimal? value) => _buyPrice = value;

    public decimal? GetSellPrice() => _sellPrice;

    public void SetSellPrice(decimal? value) => _sellPrice = value;

    public decimal? GetTrend() => _trend;

    public void SetTrend(decimal? value) => _trend = value;

    public DateTime? GetUpdatedAt() => _updatedAt;

    public void SetUpdatedAt(DateTime? value) => _updatedAt = value;

    public DateTime GetFetchedAt() => _fetchedAt;

    public void SetFetchedAt(DateTime value) => _fetchedAt = value;
}
