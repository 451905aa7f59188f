/*
 * Stores the pricing rules for one game format: a price floor and ceiling, markup, discount and a
 * copy limit, kept in private fields behind Get/Set methods.
 */
using FenteRen.Core.Entities.Enums;
using Resources;

namespace Abstractions;

/// <summary>
/// Pricing rules applied to a game format.
/// </summary>
public sealed class FormatRules
{
    private int _id;
    /// <summary>
    /// Holds the zero value of MtgFormat until SetFormat runs.
    /// </summary>
    private MtgFormat _format;
    /// <summary>
    /// No setter checks its input, so a minimum above the maximum or a negative copy count is
    /// stored as given, and nothing here applies the markup or discount to a price.
    /// </summary>
    private decimal _maxPrice;
    private decimal _minPrice;
    private decimal _markup;
    private decimal _discount;
    private int _maxCopies;
    /// <summary>
    /// Filled from IdGenerator.Generate() at construction, and _createdAt gets the UTC time of
    /// construction.
    /// </summary>
    private string _name = IdGenerator.Generate();
    private DateTime _createdAt = DateTime.UtcNow;

    public int GetId() => _id;

    public void SetId(int value) => _id = value;

    public string GetName() => _name;

    public void SetName(string value) => _name = value;

    public MtgFormat GetFormat() => _format;

    public void SetFormat(MtgFormat value) => _format = value;

    public decimal GetMaxPrice() => _maxPrice;

    public void SetMaxPrice(decimal value) => _maxPrice = value;

    public decimal GetMinPrice() => _minPrice;

    public void SetMinPrice(decimal value) => _minPrice = value;

    public decimal GetMarkup() => _markup;

    public void SetMarkup(decimal value) => _markup = value;

    public decimal GetDiscount() => _discount;

    public void SetDiscount(decimal value) => _discount = value;

    public int GetMaxCopies() => _maxCopies;

    public void SetMaxCopies(int value) => _maxCopies = value;

    public DateTime GetCreatedAt() => _createdAt;

    public void SetCreatedAt(DateTime value) => _createdAt = value;
}
