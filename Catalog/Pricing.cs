/*
 * Holds a code, version, tier, rank, score and an optional decimal price as a mutable object whose
 * equality depends on its field values. Each field has a Get and Set pair. Equals, GetHashCode, ==
 * and != all compare the six fields plus the EqualityContract type. ToString writes the fields
 * through PrintMembers, and Clone uses the protected copy constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Catalog;

public class Pricing : IEquatable<Pricing>
{
    private int code;
    private int version;
    private int tier;
    private int rank;
    private int score;
    /// <summary>
    /// Null means no price. Null equals only null, and decimal comparison is numeric, so 1.0m and
    /// 1.00m count as the same price.
    /// </summary>
    private decimal? price;

    public Pricing(int code, int version, int tier, int rank, int score, decimal? price)
    {
        this.code = code;
        this.version = version;
        this.tier = tier;
        this.rank = rank;
        this.score = score;
        this.price = price;
    }

    /// <summary>
    /// Overridden by subclasses so that a Pricing is never equal to a subclass instance, even when
    /// all six fields match.
    /// </summary>
    protected virtual Type EqualityContract => typeof(Pricing);

    public int GetCode()
    {
        return code;
    }

    public void SetCode(int value)
    {
        code = value;
    }

    public int GetVersion()
    {
        return version;
    }

    public void SetVersion(int value)
    {
        version = value;
    }

    public int GetTier()
    {
        return tier;
    }

    public void SetTier(int value)
    {
        tier = value;
    }

    public int GetRank()
    {
        return rank;
    }

    public void SetRank(int value)
    {
        rank = value;
    }

    public int GetScore()
    {
        return score;
    }

    public void SetScore(int value)
    {
        score = value;
    }

    public decimal? GetPrice()
    {
        return price;
    }

    /// <summary>
    /// Every setter changes the value GetHashCode returns, so an instance used as a key in a
    /// hash-based collection must not be changed while it is stored there.
    /// </summary>
    public void SetPrice(decimal? value)
    {
        price = value;
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(Resources.IdGenerator.xon());
        builder.Append(Resources.IdGenerator.wan());
        // PrintMembers always returns true here, which adds a space before the closing brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(Resources.IdGenerator.xnb());
        builder.Append(GetCode());
        builder.Append(Resources.IdGenerator.xoo());
        builder.Append(GetVersion());
        builder.Append(Resources.IdGenerator.xly());
        builder.Append(GetTier());
        builder.Append(Resources.IdGenerator.xlz());
        builder.Append(GetRank());
        builder.Append(Resources.IdGenerator.xma());
        builder.Append(GetScore());
        builder.Append(Resources.IdGenerator.xiw());
        // A null price boxes to null, and StringBuilder appends nothing for it, so a missing price
        // shows as nothing after its label.
        builder.Append(GetPrice());
        return true;
    }

    public static bool operator !=(Pricing left, Pricing right)
    {
        return !(left == right);
    }

    public static bool operator ==(Pricing left, Pricing right)
    {
        // Handles null on either side before calling Equals, so comparing with a null Pricing
        // never throws.
        return ReferenceEquals(left, right) || (left is not null && left.Equals(right));
    }

    public override int GetHashCode()
    {
        // Each field's hash is added after multiplying the running total by -1521134295, and int
        // overflow wraps instead of throwing, so the result can be any int.
        return (((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(code)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(version)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(tier)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(rank)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(score)) * -1521134295 + EqualityComparer<decimal?>.Default.GetHashCode(price);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as Pricing);
    }

    public virtual bool Equals(Pricing other)
    {
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(code, other.code) && EqualityComparer<int>.Default.Equals(version, other.version) && EqualityComparer<int>.Default.Equals(tier, other.tier) && EqualityComparer<int>.Default.Equals(rank, other.rank) && EqualityComparer<int>.Default.Equals(score, other.score) && EqualityComparer<decimal?>.Default.Equals(price, other.price));
    }

    /// <summary>
    /// Copies go through the protected copy constructor, so a subclass that overrides Clone and
    /// that constructor can copy its own fields as well.
    /// </summary>
    public virtual Pricing Clone()
    {
        return new Pricing(this);
    }

    protected Pricing(Pricing original)
    {
        code = original.code;
        version = original.version;
        tier = original.tier;
        rank = original.rank;
        score = original.score;
        price = original.price;
    }

    /// <summary>
    /// The outputs follow the constructor's parameter order, so positional deconstruction lines up
    /// with positional construction.
    /// </summary>
    public void Deconstruct(out int code, out int version, out int tier, out int rank, out int score, out decimal? price)
    {
        code = GetCode();
        version = GetVersion();
        tier = GetTier();
        rank = GetRank();
        score = GetScore();
        price = GetPrice();
    }
}
