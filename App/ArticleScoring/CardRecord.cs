/*
 * Holds the full set of values for one card and gives them value semantics: three text fields are
 * fixed at construction, and twenty-two others change through Get/Set method pairs. Equals,
 * GetHashCode, the copy constructor, Deconstruct and PrintMembers all walk the same twenty-five
 * fields in the order the public constructor takes them. ToString renders every field as label and
 * value pairs, with labels drawn from IdGenerator. Setters alter fields that feed equality and
 * hashing, so two entries that compare equal stop doing so once either one is changed through a
 * Set method.
 */
namespace App.ArticleScoring;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Resources;

/// <summary>A card entry with value equality.</summary>
public sealed class CardRecord : IEquatable<CardRecord>
{
    /// <summary>
    /// The three readonly fields are set only by the constructors or the init accessors; the name
    /// field is exposed as CardName, while the constructor and Deconstruct call it Name.
    /// </summary>
    private readonly string name;
    private readonly string rarity;
    private readonly string colorLetters;
    /// <summary>
    /// baseScore and the four int fields always hold a number; every other numeric field is a
    /// nullable double, where null is a distinct value that equals only another null.
    /// </summary>
    private double baseScore;
    private string typeLine;
    private string bodyText;
    private string flavorText;
    private double? powerValue;
    /// <summary>
    /// copyCount, sortOrder, layoutIndex and levelIndex are ints with no range check, so negative
    /// values are stored and compared like any other.
    /// </summary>
    private int copyCount;
    private double? manaCostValue;
    private double? convertedCost;
    private double? loyaltyValue;
    private double? toughnessValue;
    private double? priceValue;
    private double? ratingValue;
    private int sortOrder;
    private double? minValue;
    private double? maxValue;
    private string artistName;
    private int layoutIndex;
    private double? widthValue;
    private double? heightValue;
    private int levelIndex;
    private double? scoreValue;
    private double? weightValue;

    /// <summary>Creates a card entry from all of its values.</summary>
    public CardRecord(
        string Name,
        string Rarity,
        string ColorLetters,
        double BaseScore,
        string TypeLine,
        string BodyText,
        string FlavorText,
        double? PowerValue,
        int CopyCount,
        double? ManaCostValue,
        double? ConvertedCost,
        double? LoyaltyValue,
        double? ToughnessValue,
        double? PriceValue,
        double? RatingValue,
        int SortOrder,
        double? MinValue,
        double? MaxValue,
        string ArtistName,
        int LayoutIndex,
        double? WidthValue,
        double? HeightValue,
        int LevelIndex,
        double? ScoreValue,
        double? WeightValue)
    {
        // Stores each argument as given without checks, so null strings, null doubles, negative
        // numbers and NaN are all accepted.
        name = Name;
        rarity = Rarity;
        colorLetters = ColorLetters;
        baseScore = BaseScore;
        typeLine = TypeLine;
        bodyText = BodyText;
        flavorText = FlavorText;
        powerValue = PowerValue;
        copyCount = CopyCount;
        manaCostValue = ManaCostValue;
        convertedCost = ConvertedCost;
        loyaltyValue = LoyaltyValue;
        toughnessValue = ToughnessValue;
        priceValue = PriceValue;
        ratingValue = RatingValue;
        sortOrder = SortOrder;
        minValue = MinValue;
        maxValue = MaxValue;
        artistName = ArtistName;
        layoutIndex = LayoutIndex;
        widthValue = WidthValue;
        heightValue = HeightValue;
        levelIndex = LevelIndex;
        scoreValue = ScoreValue;
        weightValue = WeightValue;
    }

    private CardRecord(CardRecord original)
    {
        // Copies every field one to one for Clone; the clone equals its source and hashes the same
        // until a Set call on either one changes a field.
        name = original.name;
        rarity = original.rarity;
        colorLetters = original.colorLetters;
        baseScore = original.baseScore;
        typeLine = original.typeLine;
        bodyText = original.bodyText;
        flavorText = original.flavorText;
        powerValue = original.powerValue;
        copyCount = original.copyCount;
        manaCostValue = original.manaCostValue;
        convertedCost = original.convertedCost;
        loyaltyValue = original.loyaltyValue;
        toughnessValue = original.toughnessValue;
        priceValue = original.priceValue;
        ratingValue = original.ratingValue;
        sortOrder = original.sortOrder;
        minValue = original.minValue;
        maxValue = original.maxValue;
        artistName = original.artistName;
        layoutIndex = original.layoutIndex;
        widthValue = original.widthValue;
        heightValue = original.heightValue;
        levelIndex = original.levelIndex;
        scoreValue = original.scoreValue;
        weightValue = original.weightValue;
    }

    /// <summary>
    /// Returns this exact type; GetHashCode seeds from it and Equals compares it, so the type
    /// itself is part of an entry's identity.
    /// </summary>
    private Type EqualityContract => typeof(CardRecord);

    /// <summary>The card name.</summary>
    public string CardName
    {
        get => name;
        // An object initializer can replace the constructor's value, for example new
        // CardRecord(...) { CardName = n }; after that the readonly field cannot change.
        init => name = value;
    }

    /// <summary>The rarity.</summary>
    public string Rarity
    {
        get => rarity;
        init => rarity = value;
    }

    /// <summary>The color letters.</summary>
    public string ColorLetters
    {
        get => colorLetters;
        // Each init accessor works only inside an object initializer at creation; Clone copies the
        // field as it is, so the clone keeps whatever value was set here.
        init => colorLetters = value;
    }

    /// <summary>Gets the base score.</summary>
    public double GetBaseScore() => baseScore;

    /// <summary>Sets the base score.</summary>
    public void SetBaseScore(double value) => baseScore = value;

    /// <summary>Gets the type line.</summary>
    public string GetTypeLine() => typeLine;

    /// <summary>Sets the type line.</summary>
    public void SetTypeLine(string value) => typeLine = value;

    /// <summary>Gets the body text.</summary>
    public string GetBodyText() => bodyText;

    /// <summary>Sets the body text.</summary>
    public void SetBodyText(string value) => bodyText = value;

    /// <summary>Gets the flavor text.</summary>
    public string GetFlavorText() => flavorText;

    /// <summary>Sets the flavor text.</summary>
    public void SetFlavorText(string value) => flavorText = value;

    /// <summary>Gets the power value.</summary>
    public double? GetPowerValue() => powerValue;

    /// <summary>Sets the power value.</summary>
    public void SetPowerValue(double? value) => powerValue = value;

    /// <summary>Gets the copy count.</summary>
    public int GetCopyCount() => copyCount;

    /// <summary>Sets the copy count.</summary>
    public void SetCopyCount(int value) => copyCount = value;

    /// <summary>Gets the mana cost value.</summary>
    public double? GetManaCostValue() => manaCostValue;

    /// <summary>Sets the mana cost value.</summary>
    public void SetManaCostValue(double? value) => manaCostValue = value;

    /// <summary>Gets the converted cost.</summary>
    public double? GetConvertedCost() => convertedCost;

    /// <summary>Sets the converted cost.</summary>
    public void SetConvertedCost(double? value) => convertedCost = value;

    /// <summary>Gets the loyalty value.</summary>
    public double? GetLoyaltyValue() => loyaltyValue;

    /// <summary>Sets the loyalty value.</summary>
    public void SetLoyaltyValue(double? value) => loyaltyValue = value;

    /// <summary>Gets the toughness value.</summary>
    public double? GetToughnessValue() => toughnessValue;

    /// <summary>Sets the toughness value.</summary>
    public void SetToughnessValue(double? value) => toughnessValue = value;

    /// <summary>Gets the price value.</summary>
    public double? GetPriceValue() => priceValue;

    /// <summary>Sets the price value.</summary>
    public void SetPriceValue(double? value) => priceValue = value;

    /// <summary>Gets the rating value.</summary>
    public double? GetRatingValue() => ratingValue;

    /// <summary>Sets the rating value.</summary>
    public void SetRatingValue(double? value) => ratingValue = value;

    /// <summary>Gets the sort order.</summary>
    public int GetSortOrder() => sortOrder;

    /// <summary>Sets the sort order.</summary>
    public void SetSortOrder(int value) => sortOrder = value;

    /// <summary>Gets the minimum value.</summary>
    public double? GetMinValue() => minValue;

    /// <summary>Sets the minimum value.</summary>
    public void SetMinValue(double? value) => minValue = value;

    /// <summary>Gets the maximum value.</summary>
    public double? GetMaxValue() => maxValue;

    /// <summary>Sets the maximum value.</summary>
    public void SetMaxValue(double? value) => maxValue = value;

    /// <summary>Gets the artist name.</summary>
    public string GetArtistName() => artistName;

    /// <summary>Sets the artist name.</summary>
    public void SetArtistName(string value) => artistName = value;

    /// <summary>Gets the layout index.</summary>
    public int GetLayoutIndex() => layoutIndex;

    /// <summary>Sets the layout index.</summary>
    public void SetLayoutIndex(int value) => layoutIndex = value;

    /// <summary>Gets the width value.</summary>
    public double? GetWidthValue() => widthValue;

    /// <summary>Sets the width value.</summary>
    public void SetWidthValue(double? value) => widthValue = value;

    /// <summary>Gets the height value.</summary>
    public double? GetHeightValue() => heightValue;

    /// <summary>Sets the height value.</summary>
    public void SetHeightValue(double? value) => heightValue = value;

    /// <summary>Gets the level index.</summary>
    public int GetLevelIndex() => levelIndex;

    /// <summary>Sets the level index.</summary>
    public void SetLevelIndex(int value) => levelIndex = value;

    /// <summary>Gets the score value.</summary>
    public double? GetScoreValue() => scoreValue;

    /// <summary>Sets the score value.</summary>
    public void SetScoreValue(double? value) => scoreValue = value;

    /// <summary>Gets the weight value.</summary>
    public double? GetWeightValue() => weightValue;

    /// <summary>Sets the weight value.</summary>
    public void SetWeightValue(double? value) => weightValue = value;

    /// <inheritdoc/>
    public override string ToString()
    {
        // Appends two IdGenerator fragments as a prefix, then the labelled fields, then a space
        // and the closing brace.
        var builder = new StringBuilder();
        builder.Append(IdGenerator.xsq());
        builder.Append(IdGenerator.wan());
        // PrintMembers always returns true here, so the space before the brace is always written.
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
        // Pairs each label with its field's value in constructor order; value-type fields are
        // boxed into object, and a null nullable double becomes a null reference.
        var members = new (string Label, object Value)[]
        {
            (IdGenerator.wao(), CardName),
            (IdGenerator.xsr(), Rarity),
            (IdGenerator.woc(), ColorLetters),
            (IdGenerator.wap(), GetBaseScore()),
            (IdGenerator.xss(), GetTypeLine()),
            (IdGenerator.xix(), GetBodyText()),
            (IdGenerator.xst(), GetFlavorText()),
            (IdGenerator.xsu(), GetPowerValue()),
            (IdGenerator.xsv(), GetCopyCount()),
            (IdGenerator.xsw(), GetManaCostValue()),
            (IdGenerator.xsx(), GetConvertedCost()),
            (IdGenerator.xsy(), GetLoyaltyValue()),
            (IdGenerator.xsz(), GetToughnessValue()),
            (IdGenerator.xta(), GetPriceValue()),
            (IdGenerator.xtb(), GetRatingValue()),
            (IdGenerator.xtc(), GetSortOrder()),
            (IdGenerator.xtd(), GetMinValue()),
            (IdGenerator.xte(), GetMaxValue()),
            (IdGenerator.xtf(), GetArtistName()),
            (IdGenerator.xtg(), GetLayoutIndex()),
            (IdGenerator.xth(), GetWidthValue()),
            (IdGenerator.xti(), GetHeightValue()),
            (IdGenerator.xtj(), GetLevelIndex()),
            (IdGenerator.xtk(), GetScoreValue()),
            (IdGenerator.xtl(), GetWeightValue()),
        };

        // StringBuilder.Append(object) appends nothing for null and otherwise calls ToString, so
        // doubles use the current culture; a BaseScore of 2.5, for example, prints as 2,5 under a
        // culture with a comma decimal separator.
        foreach (var (label, value) in members)
        {
            builder.Append(label);
            builder.Append(value);
        }

        // The true result tells ToString that members were written and a separating space is
        // needed.
        return true;
    }

    /// <summary>Compares two entries by value.</summary>
    public static bool operator ==(CardRecord left, CardRecord right) =>
        ReferenceEquals(left, right) || (left is not null && left.Equals(right));

    /// <summary>Compares two entries by value.</summary>
    public static bool operator !=(CardRecord left, CardRecord right) => !(left == right);

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Seeds with the type's hash and folds all twenty-five fields in constructor order, so
        // reordering these lines changes every hash. A null nullable field and one holding 0.0
        // both contribute 0, so they hash alike, while Equals still tells them apart.
        int hash = EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        hash = Mix(hash, name);
        hash = Mix(hash, rarity);
        hash = Mix(hash, colorLetters);
        hash = Mix(hash, baseScore);
        hash = Mix(hash, typeLine);
        hash = Mix(hash, bodyText);
        hash = Mix(hash, flavorText);
        hash = Mix(hash, powerValue);
        hash = Mix(hash, copyCount);
        hash = Mix(hash, manaCostValue);
        hash = Mix(hash, convertedCost);
        hash = Mix(hash, loyaltyValue);
        hash = Mix(hash, toughnessValue);
        hash = Mix(hash, priceValue);
        hash = Mix(hash, ratingValue);
        hash = Mix(hash, sortOrder);
        hash = Mix(hash, minValue);
        hash = Mix(hash, maxValue);
        hash = Mix(hash, artistName);
        hash = Mix(hash, layoutIndex);
        hash = Mix(hash, widthValue);
        hash = Mix(hash, heightValue);
        hash = Mix(hash, levelIndex);
        hash = Mix(hash, scoreValue);
        hash = Mix(hash, weightValue);
        return hash;
    }

    /// <inheritdoc/>
    public override bool Equals(object obj) => Equals(obj as CardRecord);

    /// <inheritdoc/>
    public bool Equals(CardRecord other)
    {
        // A shared reference is equal at once, skipping all twenty-five comparisons.
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Equals(object) passes null for any argument that is not a CardRecord, so that case also
        // ends here with false.
        if (other is null || EqualityContract != other.EqualityContract)
        {
            return false;
        }

        // Fields compare in constructor order and stop at the first difference; strings compare
        // ordinally and two nulls count as equal. Doubles compare through double.Equals, which
        // treats NaN as equal to NaN, so two entries whose baseScore is NaN still compare equal,
        // unlike with the == operator on doubles.
        return Same(name, other.name)
            && Same(rarity, other.rarity)
            && Same(colorLetters, other.colorLetters)
            && Same(baseScore, other.baseScore)
            && Same(typeLine, other.typeLine)
            && Same(bodyText, other.bodyText)
            && Same(flavorText, other.flavorText)
            && Same(powerValue, other.powerValue)
            && Same(copyCount, other.copyCount)
            && Same(manaCostValue, other.manaCostValue)
            && Same(convertedCost, other.convertedCost)
            && Same(loyaltyValue, other.loyaltyValue)
            && Same(toughnessValue, other.toughnessValue)
            && Same(priceValue, other.priceValue)
            && Same(ratingValue, other.ratingValue)
            && Same(sortOrder, other.sortOrder)
            && Same(minValue, other.minValue)
            && Same(maxValue, other.maxValue)
            && Same(artistName, other.artistName)
            && Same(layoutIndex, other.layoutIndex)
            && Same(widthValue, other.widthValue)
            && Same(heightValue, other.heightValue)
            && Same(levelIndex, other.levelIndex)
            && Same(scoreValue, other.scoreValue)
            && Same(weightValue, other.weightValue);
    }

    /// <summary>Creates a copy of this entry.</summary>
    public CardRecord Clone() => new(this);

    /// <summary>Splits this entry into its values.</summary>
    public void Deconstruct(
        out string Name,
        out string Rarity,
        out string ColorLetters,
        out double BaseScore,
        out string TypeLine,
        out string BodyText,
        out string FlavorText,
        out double? PowerValue,
        out int CopyCount,
        out double? ManaCostValue,
        out double? ConvertedCost,
        out double? LoyaltyValue,
        out double? ToughnessValue,
        out double? PriceValue,
        out double? RatingValue,
        out int SortOrder,
        out double? MinValue,
        out double? MaxValue,
        out string ArtistName,
        out int LayoutIndex,
        out double? WidthValue,
        out double? HeightValue,
        out int LevelIndex,
        out double? ScoreValue,
        out double? WeightValue)
    {
        // Writes the out parameters in constructor order, so passing them back to the public
        // constructor rebuilds an entry equal to this one; Name comes from the CardName property.
        Name = CardName;
        Rarity = this.Rarity;
        ColorLetters = this.ColorLetters;
        BaseScore = GetBaseScore();
        TypeLine = GetTypeLine();
        BodyText = GetBodyText();
        FlavorText = GetFlavorText();
        PowerValue = GetPowerValue();
        CopyCount = GetCopyCount();
        ManaCostValue = GetManaCostValue();
        ConvertedCost = GetConvertedCost();
        LoyaltyValue = GetLoyaltyValue();
        ToughnessValue = GetToughnessValue();
        PriceValue = GetPriceValue();
        RatingValue = GetRatingValue();
        SortOrder = GetSortOrder();
        MinValue = GetMinValue();
        MaxValue = GetMaxValue();
        ArtistName = GetArtistName();
        LayoutIndex = GetLayoutIndex();
        WidthValue = GetWidthValue();
        HeightValue = GetHeightValue();
        LevelIndex = GetLevelIndex();
        ScoreValue = GetScoreValue();
        WeightValue = GetWeightValue();
    }

    /// <summary>
    /// Multiplies the running hash by -1521134295 with wraparound and adds the field's hash; an int
    /// hashes to itself, so with copyCount 3 and a running hash of 1 this step gives -1521134295 +
    /// 3 = -1521134292.
    /// </summary>
    private static int Mix<T>(int hash, T value) =>
        unchecked(hash * -1521134295 + EqualityComparer<T>.Default.GetHashCode(value));

    /// <summary>
    /// Uses the default comparer for each field's own type, so an int compares by value, a string
    /// ordinally, and a double? first by whether it has a value and then by that value.
    /// </summary>
    private static bool Same<T>(T left, T right) => EqualityComparer<T>.Default.Equals(left, right);
}
