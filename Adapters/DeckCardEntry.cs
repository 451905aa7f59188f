/*
 * A mutable card entry (name, count and zone) with value equality, a text form, copying and
 * deconstruction. Equals, both operators and GetHashCode all use the same three fields plus the
 * runtime type, so entries that compare equal also hash equal. Because the setters change those
 * fields, an entry mutated while it is a dictionary key or set member will no longer be found
 * under its old hash.
 */
using System.Text;
using App;
using FenteRen.Core.Entities.Enums;

namespace Adapters;

public sealed class DeckCardEntry : IEquatable<DeckCardEntry>
{
    private string _name;
    private int _count;
    private DeckZone _zone;

    public DeckCardEntry(string name, int count, DeckZone zone)
    {
        _name = name;
        _count = count;
        _zone = zone;
    }

    /// <summary>
    /// Equals requires both sides to report the same type here; since the class is sealed, this is
    /// always DeckCardEntry.
    /// </summary>
    private Type EqualityContract => typeof(DeckCardEntry);

    public string GetName() => _name;

    public void SetName(string value) => _name = value;

    public int GetCount() => _count;

    public void SetCount(int value) => _count = value;

    public DeckZone GetZone() => _zone;

    public void SetZone(DeckZone value) => _zone = value;

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(StringTable.GetString438());
        builder.Append(StringTable.GetString50());
        // PrintMembers always returns true, so a space is always written before the closing brace.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing if the stack is nearly
        // exhausted.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(StringTable.GetString439());
        builder.Append(GetName());
        builder.Append(StringTable.GetString125());
        builder.Append(GetCount().ToString());
        builder.Append(StringTable.GetString440());
        builder.Append(GetZone().ToString());
        return true;
    }

    public static bool operator !=(DeckCardEntry? left, DeckCardEntry? right) => !(left == right);

    /// <summary>
    /// Two nulls are equal through ReferenceEquals; a null left side with a non-null right side
    /// gives false without calling Equals.
    /// </summary>
    public static bool operator ==(DeckCardEntry? left, DeckCardEntry? right) =>
        ReferenceEquals(left, right) || left is not null && left.Equals(right);

    public override int GetHashCode()
    {
        // Each step multiplies the running hash by -1521134295 and adds the next field's hash, so
        // field order matters; overflow wraps in the default unchecked context.
        return ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(_count)) * -1521134295 + EqualityComparer<DeckZone>.Default.GetHashCode(_zone);
    }

    public override bool Equals(object? obj) => Equals(obj as DeckCardEntry);

    public bool Equals(DeckCardEntry? other)
    {
        return ReferenceEquals(this, other) ||
               other is not null &&
               EqualityContract == other.EqualityContract &&
               EqualityComparer<string>.Default.Equals(_name, other._name) &&
               EqualityComparer<int>.Default.Equals(_count, other._count) &&
               EqualityComparer<DeckZone>.Default.Equals(_zone, other._zone);
    }

    /// <summary>
    /// Copies the three fields into a new instance; the name string is shared, which is harmless
    /// because strings are immutable.
    /// </summary>
    public DeckCardEntry Clone() => new DeckCardEntry(this);

    private DeckCardEntry(DeckCardEntry original)
    {
        _name = original._name;
        _count = original._count;
        _zone = original._zone;
    }

    public void Deconstruct(out string name, out int count, out DeckZone zone)
    {
        name = GetName();
        count = GetCount();
        zone = GetZone();
    }
}
