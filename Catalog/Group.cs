/*
 * Holds an index, size, depth, level, weight and a sequence of SearchResults as a mutable object
 * whose equality depends on its field values. Equals, GetHashCode and the == and != operators all
 * use the same six fields plus the type reported by EqualityContract, so objects that compare
 * equal also hash alike. ToString builds its text through PrintMembers, while Clone and
 * Deconstruct copy the fields out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Catalog;

public class Group : IEquatable<Group>
{
    private int index;
    private int size;
    private int depth;
    private int level;
    private int weight;
    /// <summary>
    /// Stored as given, without copying or enumerating, so changes to the caller's collection show
    /// through here, and Clone shares the same instance.
    /// </summary>
    private IEnumerable<SearchResults> items;

    public Group(int index, int size, int depth, int level, int weight, IEnumerable<SearchResults> items)
    {
        this.index = index;
        this.size = size;
        this.depth = depth;
        this.level = level;
        this.weight = weight;
        this.items = items;
    }

    /// <summary>
    /// Subclasses override this with their own type, and Equals requires both sides to report the
    /// same type, so a Group and a subclass instance with identical fields compare unequal.
    /// </summary>
    protected virtual Type EqualityContract => typeof(Group);

    public int GetIndex()
    {
        return index;
    }

    public void SetIndex(int value)
    {
        index = value;
    }

    public int GetSize()
    {
        return size;
    }

    public void SetSize(int value)
    {
        size = value;
    }

    public int GetDepth()
    {
        return depth;
    }

    public void SetDepth(int value)
    {
        depth = value;
    }

    public int GetLevel()
    {
        return level;
    }

    public void SetLevel(int value)
    {
        level = value;
    }

    public int GetWeight()
    {
        return weight;
    }

    public void SetWeight(int value)
    {
        weight = value;
    }

    public IEnumerable<SearchResults> GetItems()
    {
        return items;
    }

    public void SetItems(IEnumerable<SearchResults> value)
    {
        items = value;
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(Resources.IdGenerator.xop());
        builder.Append(Resources.IdGenerator.wan());
        // PrintMembers here always returns true, so a space always comes before the closing brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly used up, so deeply
        // nested ToString calls fail before they overflow.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(Resources.IdGenerator.xnb());
        builder.Append(GetIndex());
        builder.Append(Resources.IdGenerator.xoq());
        builder.Append(GetSize());
        builder.Append(Resources.IdGenerator.xor());
        builder.Append(GetDepth());
        builder.Append(Resources.IdGenerator.xln());
        builder.Append(GetLevel());
        builder.Append(Resources.IdGenerator.xos());
        builder.Append(GetWeight());
        builder.Append(Resources.IdGenerator.xot());
        // Appended as an object, so the text is the sequence's own ToString result rather than its
        // elements, and a null sequence adds nothing.
        builder.Append(GetItems());
        return true;
    }

    public static bool operator !=(Group left, Group right)
    {
        return !(left == right);
    }

    public static bool operator ==(Group left, Group right)
    {
        // Two nulls are equal through ReferenceEquals, and a null left side with a non-null right
        // side gives false without calling Equals.
        return ReferenceEquals(left, right) || (left is not null && left.Equals(right));
    }

    public override int GetHashCode()
    {
        // Folds in each field by multiply-and-add with -1521134295 in unchecked int arithmetic, so
        // overflow wraps: a running value of 3 and a next hash of 4 give -4563402881, which wraps
        // to -268435585.
        return (((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(index)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(size)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(depth)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(level)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(weight)) * -1521134295 + EqualityComparer<IEnumerable<SearchResults>>.Default.GetHashCode(items);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as Group);
    }

    public virtual bool Equals(Group other)
    {
        // Items are compared with the Equals of the sequence's runtime type, so two separate
        // collections holding the same results may still compare unequal.
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(index, other.index) && EqualityComparer<int>.Default.Equals(size, other.size) && EqualityComparer<int>.Default.Equals(depth, other.depth) && EqualityComparer<int>.Default.Equals(level, other.level) && EqualityComparer<int>.Default.Equals(weight, other.weight) && EqualityComparer<IEnumerable<SearchResults>>.Default.Equals(items, other.items));
    }

    public virtual Group Clone()
    {
        return new Group(this);
    }

    protected Group(Group original)
    {
        index = original.index;
        size = original.size;
        depth = original.depth;
        level = original.level;
        weight = original.weight;
        items = original.items;
    }

    public void Deconstruct(out int index, out int size, out int depth, out int level, out int weight, out IEnumerable<SearchResults> items)
    {
        index = GetIndex();
        size = GetSize();
        depth = GetDepth();
        level = GetLevel();
        weight = GetWeight();
        items = GetItems();
    }
}
