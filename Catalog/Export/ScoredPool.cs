using App.ArticleScoring;

namespace Catalog.Export;

/// <summary>
/// A built limited deck (DeckBuilder.BuildDeck): the chosen spells, the basic lands per colour
/// letter, the lead cards, the eligible cards left out, and the deck's colours.
/// </summary>
public sealed record ScoredPool(
    IReadOnlyList<CardInfo> Spells,
    IReadOnlyDictionary<char, int> Lands,
    IReadOnlyList<CardInfo> Leads,
    IReadOnlyList<CardInfo> Rest,
    string Colors);
