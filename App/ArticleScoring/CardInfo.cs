namespace App.ArticleScoring;

/// <summary>
/// A card as the draft tools read it. Colors, ColorIdentity and ColorPool are colour-letter
/// strings such as "WU". ManaSymbols is the braced cost, such as "{1}{W}{U}", and ManaCost holds
/// only its coloured pips as letters, here "WU", so an empty ManaCost is a colourless cost.
/// GetManaCost() reads the braced cost and GetManaValue() the mana value; IsArtifact() reads the
/// type line.
/// </summary>
public sealed record CardInfo
{
    public int Id { get; init; }
    public int GrpId { get; init; }
    public string Name { get; init; } = "";
    public string Rarity { get; init; } = "";
    public string Colors { get; init; } = "";
    public string ColorIdentity { get; init; } = "";
    public string ColorPool { get; init; } = "";
    public string ManaSymbols { get; init; } = "";
    public string ManaCost { get; init; } = "";
    public double ManaValue { get; init; }
    public bool IsBanned { get; init; }
    public bool IsBrawlBranchPreferred { get; init; }
    public string TypeLine { get; init; } = "";
    public string OracleText { get; init; } = "";

    public string GetTypeLine() => TypeLine;
    public string GetOracleText() => OracleText;
    public string GetManaCost() => ManaSymbols;
    public double GetManaValue() => ManaValue;
    public bool IsArtifact() => TypeLine.Contains("Artifact", StringComparison.OrdinalIgnoreCase);
}
