/*
 * Holds one product listing as a record whose properties are settable except ImageUrl. Price and
 * SalePrice default to null when omitted from the constructor.
 */
namespace Catalog {
  public record ProductListing ( string Title, string Subtitle, string Description, string Category, string Brand, string Sku, string ImageUrl, float Weight, decimal? Price = null, decimal? SalePrice = null ) {
    public string Title { get; set; } = Title;
    public string Subtitle { get; set; } = Subtitle;
    public string Description { get; set; } = Description;
    public string Category { get; set; } = Category;
    public string Brand { get; set; } = Brand;
    public string Sku { get; set; } = Sku;
    public string ImageUrl { get; init; } = ImageUrl;
    public float Weight { get; set; } = Weight;
    /// <summary>
    /// Record equality and hashing use these values, so a record changed after being used as a
    /// dictionary key stays under its old hash.
    /// </summary>
    public decimal? Price { get; set; } = Price;
    public decimal? SalePrice { get; set; } = SalePrice;
  }
}
