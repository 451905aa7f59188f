/*
 * Holds a deck's name, format, platform and card list, and derives a fingerprint plus main-deck
 * and sideboard card totals from the current cards. Format, platform and cards can be replaced
 * after construction through setters, while the name is fixed once construction or an object
 * initializer finishes. Equality, hashing, printing and deconstruction all read the same four
 * fields, so changing any of them changes how the instance compares and prints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using App;
using App.MatchIngest;
using FenteRen.Core.Entities.Enums;

namespace Adapters;

public sealed class DeckTemplate : IEquatable<DeckTemplate>
{
    private readonly string _name;
    private MtgFormat _format;
    private GamePlatform _platform;
    /// <summary>
    /// Assignment stores the caller's list reference, so later changes made to that list by its
    /// owner show up here.
    /// </summary>
    private IReadOnlyList<DeckCardEntry> _cards;

    public DeckTemplate(string Name, MtgFormat Format, GamePlatform Platform, IReadOnlyList<DeckCardEntry> Cards)
    {
        _name = Name;
        _format = Format;
        _platform = Platform;
        _cards = Cards;
    }

    /// <summary>
    /// Used only by Clone; the copy gets the same card list reference, not a new list.
    /// </summary>
    private DeckTemplate(DeckTemplate original)
    {
        _name = original._name;
        _format = original._format;
        _platform = original._platform;
        _cards = original._cards;
    }

    private Type EqualityContract => typeof(DeckTemplate);

    public string Name
    {
        get => _name;
        init => _name = value;
    }

    public MtgFormat GetFormat() => _format;

    public void SetFormat(MtgFormat format) => _format = format;

    public GamePlatform GetPlatform() => _platform;

    public void SetPlatform(GamePlatform platform) => _platform = platform;

    public IReadOnlyList<DeckCardEntry> GetCards() => _cards;

    public void SetCards(IReadOnlyList<DeckCardEntry> cards) => _cards = cards;

    /// <summary>
    /// Returns the deck fingerprint.
    /// </summary>
    public string GetDeckHash() => DeckFingerprinter.ComputeDeckHash(GetCards());

    /// <summary>
    /// Any zone other than Sideboard counts as main deck; for entries with counts 4 and 3 in the
    /// main deck and 2 in Sideboard, this returns 7 and SideboardCount returns 2.
    /// </summary>
    public int MainDeckCount() => GetCards().Where(c => c.GetZone() != DeckZone.Sideboard).Sum(c => c.GetCount());

    public int SideboardCount() => GetCards().Where(c => c.GetZone() == DeckZone.Sideboard).Sum(c => c.GetCount());

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(StringTable.GetString441());
        sb.Append(StringTable.GetString50());
        // PrintMembers always returns true, so a space always comes before the closing brace.
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder sb)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        sb.Append(StringTable.GetString310());
        sb.Append(Name);
        sb.Append(StringTable.GetString101());
        sb.Append(GetFormat().ToString());
        sb.Append(StringTable.GetString442());
        sb.Append(GetPlatform().ToString());
        sb.Append(StringTable.GetString103());
        // Appends the list object itself, so the text is the list's own ToString rather than its
        // entries.
        sb.Append(GetCards());
        sb.Append(StringTable.GetString443());
        sb.Append(GetDeckHash());
        sb.Append(StringTable.GetString418());
        sb.Append(MainDeckCount().ToString());
        sb.Append(StringTable.GetString284());
        sb.Append(SideboardCount().ToString());

        return true;
    }

    public static bool operator !=(DeckTemplate left, DeckTemplate right) => !(left == right);

    /// <summary>
    /// Two null operands are equal through ReferenceEquals; a null left with a non-null right is
    /// unequal.
    /// </summary>
    public static bool operator ==(DeckTemplate left, DeckTemplate right) =>
        ReferenceEquals(left, right) || (left is not null && left.Equals(right));

    /// <summary>
    /// Combines the same fields that Equals compares, so changing format, platform or cards after
    /// the instance is stored as a hash key moves it to a different bucket.
    /// </summary>
    public override int GetHashCode()
    {
        return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
                    + EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295
                    + EqualityComparer<MtgFormat>.Default.GetHashCode(_format)) * -1521134295
                    + EqualityComparer<GamePlatform>.Default.GetHashCode(_platform)) * -1521134295
                    + EqualityComparer<IReadOnlyList<DeckCardEntry>>.Default.GetHashCode(_cards);
    }

    public override bool Equals(object obj) => Equals(obj as DeckTemplate);

    public bool Equals(DeckTemplate other)
    {
        return ReferenceEquals(this, other)
            || (other is not null
                && EqualityContract == other.EqualityContract
                && EqualityComparer<string>.Default.Equals(_name, other._name)
                && EqualityComparer<MtgFormat>.Default.Equals(_format, other._format)
                && EqualityComparer<GamePlatform>.Default.Equals(_platform, other._platform)
                && EqualityComparer<IReadOnlyList<DeckCardEntry>>.Default.Equals(_cards, other._cards));
    }

    public DeckTemplate Clone() => new DeckTemplate(this);

    public void Deconstruct(out string Name, out MtgFormat Format, out GamePlatform Platform, out IReadOnlyList<DeckCardEntry> Cards)
    {
        Name = this.Name;
        Format = GetFormat();
        Platform = GetPlatform();
        Cards = GetCards();
    }
}
