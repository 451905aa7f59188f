/*
 * Holds product data: six text fields, an image address, an AccountStatus and an AccountRole, a
 * stock count, an optional cost and an optional discount. Every field except the image address has
 * a Get and Set pair. Equals, GetHashCode, == and != compare all twelve fields plus the
 * EqualityContract type. ToString writes them in declaration order through PrintMembers, and Clone
 * and Deconstruct copy the same twelve values out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Abstractions;

namespace Catalog;

public class Product : IEquatable<Product>
{
    private string name;
    private string brand;
    private string category;
    private string color;
    private string sku;
    private string description;
    /// <summary>
    /// Readonly, so it can only be set in a constructor or through the init accessor of ImageUrl in
    /// an object initializer; no setter method changes it afterward.
    /// </summary>
    private readonly string imageUrl;
    private AccountStatus status;
    private AccountRole kind;
    private int stock;
    private decimal? cost;
    private int? discount;

    /// <summary>
    /// The discount parameter defaults to null, so callers may leave it out. The other arguments
    /// are stored exactly as given, with no null or range checks.
    /// </summary>
    public Product(string name, string brand, string category, string color, string sku, string description, string ImageUrl, AccountStatus status, AccountRole kind, int stock, decimal? cost, int? discount = null)
    {
        this.name = name;
        this.brand = brand;
        this.category = category;
        this.color = color;
        this.sku = sku;
        this.description = description;
        imageUrl = ImageUrl;
        this.status = status;
        this.kind = kind;
        this.stock = stock;
        this.cost = cost;
        this.discount = discount;
    }

    /// <summary>
    /// Subclasses override this, and Equals requires both sides to report the same type, so a
    /// Product never equals an instance of a derived type.
    /// </summary>
    protected virtual Type EqualityContract => typeof(Product);

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public string GetBrand()
    {
        return brand;
    }

    public void SetBrand(string value)
    {
        brand = value;
    }

    public string GetCategory()
    {
        return category;
    }

    public void SetCategory(string value)
    {
        category = value;
    }

    public string GetColor()
    {
        return color;
    }

    public void SetColor(string value)
    {
        color = value;
    }

    public string GetSku()
    {
        return sku;
    }

    public void SetSku(string value)
    {
        sku = value;
    }

    public string GetDescription()
    {
        return description;
    }

    public void SetDescription(string value)
    {
        description = value;
    }

    public string ImageUrl
    {
        get => imageUrl;
        // An init accessor accepts a value only while the object is being created, so ImageUrl
        // stays fixed afterward and still takes part in equality and hashing.
        init => imageUrl = value;
    }

    public AccountStatus GetStatus()
    {
        return status;
    }

    public void SetStatus(AccountStatus value)
    {
        status = value;
    }

    public AccountRole GetKind()
    {
        return kind;
    }

    public void SetKind(AccountRole value)
    {
        kind = value;
    }

    public int GetStock()
    {
        return stock;
    }

    /// <summary>
    /// Any setter changes GetHashCode, so a Product used as a dictionary key or set member must not
    /// be changed while stored there.
    /// </summary>
    public void SetStock(int value)
    {
        stock = value;
    }

    public decimal? GetCost()
    {
        return cost;
    }

    public void SetCost(decimal? value)
    {
        cost = value;
    }

    public int? GetDiscount()
    {
        return discount;
    }

    public void SetDiscount(int? value)
    {
        discount = value;
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(Resources.IdGenerator.xou());
        builder.Append(Resources.IdGenerator.wan());
        // PrintMembers always returns true here, so a space always comes before the closing brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack if ToString
        // calls nest too deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(Resources.IdGenerator.xnx());
        builder.Append(GetName());
        builder.Append(Resources.IdGenerator.xjk());
        builder.Append(GetBrand());
        builder.Append(Resources.IdGenerator.xkf());
        builder.Append(GetCategory());
        builder.Append(Resources.IdGenerator.wmm());
        builder.Append(GetColor());
        builder.Append(Resources.IdGenerator.xny());
        builder.Append(GetSku());
        builder.Append(Resources.IdGenerator.wmn());
        builder.Append(GetDescription());
        builder.Append(Resources.IdGenerator.xix());
        builder.Append(ImageUrl);
        builder.Append(Resources.IdGenerator.xks());
        // The enum values are appended as objects, so their ToString text is written, and the null
        // cost or discount values write nothing.
        builder.Append(GetStatus());
        builder.Append(Resources.IdGenerator.xkr());
        builder.Append(GetKind());
        builder.Append(Resources.IdGenerator.wml());
        builder.Append(GetStock());
        builder.Append(Resources.IdGenerator.xnz());
        builder.Append(GetCost());
        builder.Append(Resources.IdGenerator.xov());
        builder.Append(GetDiscount());
        return true;
    }

    public static bool operator !=(Product left, Product right)
    {
        return !(left == right);
    }

    public static bool operator ==(Product left, Product right)
    {
        // Two null references are equal, and a null left side with a non-null right side gives
        // false without calling Equals.
        return ReferenceEquals(left, right) || (left is not null && left.Equals(right));
    }

    public override int GetHashCode()
    {
        // Thirteen inputs, the contract type and then the twelve fields in declaration order, are
        // folded in by multiplying the running total by -1521134295 and adding the next hash, with
        // int overflow wrapping.
        return (((((((((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(name)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(brand)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(category)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(color)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(sku)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(description)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(imageUrl)) * -1521134295 + EqualityComparer<AccountStatus>.Default.GetHashCode(status)) * -1521134295 + EqualityComparer<AccountRole>.Default.GetHashCode(kind)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(stock)) * -1521134295 + EqualityComparer<decimal?>.Default.GetHashCode(cost)) * -1521134295 + EqualityComparer<int?>.Default.GetHashCode(discount);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as Product);
    }

    public virtual bool Equals(Product other)
    {
        // String fields compare by exact ordinal content, so a case difference makes two products
        // unequal. The enums compare by underlying value, and null cost or discount equals only
        // null.
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(name, other.name) && EqualityComparer<string>.Default.Equals(brand, other.brand) && EqualityComparer<string>.Default.Equals(category, other.category) && EqualityComparer<string>.Default.Equals(color, other.color) && EqualityComparer<string>.Default.Equals(sku, other.sku) && EqualityComparer<string>.Default.Equals(description, other.description) && EqualityComparer<string>.Default.Equals(imageUrl, other.imageUrl) && EqualityComparer<AccountStatus>.Default.Equals(status, other.status) && EqualityComparer<AccountRole>.Default.Equals(kind, other.kind) && EqualityComparer<int>.Default.Equals(stock, other.stock) && EqualityComparer<decimal?>.Default.Equals(cost, other.cost) && EqualityComparer<int?>.Default.Equals(discount, other.discount));
    }

    public virtual Product Clone()
    {
        return new Product(this);
    }

    /// <summary>
    /// A constructor may assign the readonly imageUrl, which lets Clone copy it. All twelve fields
    /// are copied by assignment, so references are shared.
    /// </summary>
    protected Product(Product original)
    {
        name = original.name;
        brand = original.brand;
        category = original.category;
        color = original.color;
        sku = original.sku;
        description = original.description;
        imageUrl = original.imageUrl;
        status = original.status;
        kind = original.kind;
        stock = original.stock;
        cost = original.cost;
        discount = original.discount;
    }

    /// <summary>
    /// The twelve outputs follow the constructor's parameter order, so positional deconstruction
    /// lines up with positional construction.
    /// </summary>
    public void Deconstruct(out string name, out string brand, out string category, out string color, out string sku, out string description, out string ImageUrl, out AccountStatus status, out AccountRole kind, out int stock, out decimal? cost, out int? discount)
    {
        name = GetName();
        brand = GetBrand();
        category = GetCategory();
        color = GetColor();
        sku = GetSku();
        description = GetDescription();
        ImageUrl = this.ImageUrl;
        status = GetStatus();
        kind = GetKind();
        stock = GetStock();
        cost = GetCost();
        discount = GetDiscount();
    }
}
