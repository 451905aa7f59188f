/*
 * Holds seven image-related strings for one card and gives them value semantics: two entries are
 * equal when every field matches by ordinal string equality, and the hash folds the same seven
 * fields in the same order. Four fields can change after construction through Get/Set method
 * pairs, while the other three are fixed once a constructor or an init accessor has run. ToString
 * builds its text through PrintMembers, and Clone and Deconstruct copy or unpack all seven fields
 * in constructor order.
 */
namespace App.ArticleScoring;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Resources;

/// <summary>Image links of a card, with value equality.</summary>
public sealed class CardImageRecord : IEquatable<CardImageRecord>
{
    /// <summary>
    /// Identifier and the thumbnail, large and small links are not readonly and change through
    /// their Set methods; the other three fields are written only by the constructors or an init
    /// accessor.
    /// </summary>
    private string identifier;
    private readonly string artCropUrl;
    private readonly string imageUrl;
    private string thumbnailUrl;
    private string largeUrl;
    private string smallUrl;
    private readonly string subtitle;

    /// <summary>Creates an image entry from all of its values.</summary>
    public CardImageRecord(
        string Identifier,
        string ArtCropUrl,
        string ImageUrl,
        string ThumbnailUrl,
        string LargeUrl,
        string SmallUrl,
        string Subtitle)
    {
        identifier = Identifier;
        artCropUrl = ArtCropUrl;
        imageUrl = ImageUrl;
        thumbnailUrl = ThumbnailUrl;
        largeUrl = LargeUrl;
        smallUrl = SmallUrl;
        subtitle = Subtitle;
    }

    /// <summary>
    /// Copies each field from original to back Clone; strings are immutable, so sharing their
    /// references keeps the copy independent, and a later Set call on one entry leaves the other
    /// unchanged.
    /// </summary>
    private CardImageRecord(CardImageRecord original)
    {
        identifier = original.identifier;
        artCropUrl = original.artCropUrl;
        imageUrl = original.imageUrl;
        thumbnailUrl = original.thumbnailUrl;
        largeUrl = original.largeUrl;
        smallUrl = original.smallUrl;
        subtitle = original.subtitle;
    }

    private Type EqualityContract => typeof(CardImageRecord);

    /// <summary>Gets the identifier.</summary>
    public string GetIdentifier() => identifier;

    /// <summary>Sets the identifier.</summary>
    public void SetIdentifier(string value) => identifier = value;

    /// <summary>The art crop URL.</summary>
    public string ArtCropUrl
    {
        get => artCropUrl;
        // An object initializer can replace the constructor's value, for example new
        // CardImageRecord(...) { ArtCropUrl = x }, after which the readonly field stays fixed.
        init => artCropUrl = value;
    }

    /// <summary>The image URL.</summary>
    public string ImageUrl
    {
        get => imageUrl;
        init => imageUrl = value;
    }

    /// <summary>Gets the thumbnail URL.</summary>
    public string GetThumbnailUrl() => thumbnailUrl;

    /// <summary>Sets the thumbnail URL.</summary>
    public void SetThumbnailUrl(string value) => thumbnailUrl = value;

    /// <summary>Gets the large URL.</summary>
    public string GetLargeUrl() => largeUrl;

    /// <summary>Sets the large URL.</summary>
    public void SetLargeUrl(string value) => largeUrl = value;

    /// <summary>Gets the small URL.</summary>
    public string GetSmallUrl() => smallUrl;

    /// <summary>Sets the small URL.</summary>
    public void SetSmallUrl(string value) => smallUrl = value;

    /// <summary>The subtitle.</summary>
    public string Subtitle
    {
        get => subtitle;
        init => subtitle = value;
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(IdGenerator.xtm());
        builder.Append(IdGenerator.wan());
        // PrintMembers always returns true, so a space is always appended before the closing
        // brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, rather
        // than letting a deep call chain overflow it.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(IdGenerator.wao());
        // A null field appends nothing, so its label is followed directly by the next label.
        builder.Append(GetIdentifier());
        builder.Append(IdGenerator.xst());
        builder.Append(ArtCropUrl);
        builder.Append(IdGenerator.xix());
        builder.Append(ImageUrl);
        builder.Append(IdGenerator.xsr());
        builder.Append(GetThumbnailUrl());
        builder.Append(IdGenerator.woc());
        builder.Append(GetLargeUrl());
        builder.Append(IdGenerator.xtn());
        builder.Append(GetSmallUrl());
        builder.Append(IdGenerator.xto());
        builder.Append(Subtitle);
        return true;
    }

    /// <summary>Compares two entries by value.</summary>
    public static bool operator ==(CardImageRecord left, CardImageRecord right) =>
        ReferenceEquals(left, right) || (left is not null && left.Equals(right));

    /// <summary>Compares two entries by value.</summary>
    public static bool operator !=(CardImageRecord left, CardImageRecord right) => !(left == right);

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Seeds with the hash of the exact type, then folds each field in the order Equals
        // compares them; changing any field through a Set method changes the result.
        int hash = EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        hash = Mix(hash, identifier);
        hash = Mix(hash, artCropUrl);
        hash = Mix(hash, imageUrl);
        hash = Mix(hash, thumbnailUrl);
        hash = Mix(hash, largeUrl);
        hash = Mix(hash, smallUrl);
        hash = Mix(hash, subtitle);
        return hash;
    }

    /// <inheritdoc/>
    public override bool Equals(object obj) => Equals(obj as CardImageRecord);

    /// <inheritdoc/>
    public bool Equals(CardImageRecord other)
    {
        // A shared reference is equal at once; otherwise a null other or a different type gives
        // false before any field is compared, and the first unequal field ends the chain.
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (other is null || EqualityContract != other.EqualityContract)
        {
            return false;
        }

        return Same(identifier, other.identifier)
            && Same(artCropUrl, other.artCropUrl)
            && Same(imageUrl, other.imageUrl)
            && Same(thumbnailUrl, other.thumbnailUrl)
            && Same(largeUrl, other.largeUrl)
            && Same(smallUrl, other.smallUrl)
            && Same(subtitle, other.subtitle);
    }

    /// <summary>Creates a copy of this entry.</summary>
    public CardImageRecord Clone() => new(this);

    /// <summary>Splits this entry into its values.</summary>
    public void Deconstruct(
        out string Identifier,
        out string ArtCropUrl,
        out string ImageUrl,
        out string ThumbnailUrl,
        out string LargeUrl,
        out string SmallUrl,
        out string Subtitle)
    {
        Identifier = GetIdentifier();
        ArtCropUrl = this.ArtCropUrl;
        ImageUrl = this.ImageUrl;
        ThumbnailUrl = GetThumbnailUrl();
        LargeUrl = GetLargeUrl();
        SmallUrl = GetSmallUrl();
        Subtitle = this.Subtitle;
    }

    /// <summary>
    /// Multiplies the running hash by a fixed odd constant with wraparound and adds the field's
    /// hash, where null gives 0; for example Mix(2, null) is 2 × -1521134295 = -3042268590, which
    /// wraps to 1252698706.
    /// </summary>
    private static int Mix<T>(int hash, T value) =>
        unchecked(hash * -1521134295 + EqualityComparer<T>.Default.GetHashCode(value));

    /// <summary>
    /// The default comparer handles nulls: two nulls are equal, and a null against a non-null
    /// string is not.
    /// </summary>
    private static bool Same<T>(T left, T right) => EqualityComparer<T>.Default.Equals(left, right);
}
