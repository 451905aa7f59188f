namespace FenteRen.Companion.Parsing;

/// <summary>
/// A deck as read from MTGO: its id, name, format and cards.
/// </summary>
public sealed record MtgoDeck(string Id, string Name, string Format, List<MtgoDeckCard> Cards);

/// <summary>
/// One card of an MTGO deck: its name, how many copies and the zone it is in.
/// </summary>
public sealed record MtgoDeckCard(string Name, int Count, string Zone);
