namespace App.Sideboard;

/// <summary>
/// A recorded match with its date, score, opponent and venue.
/// </summary>
public sealed record MatchRecord(
    int Id,
    string Title,
    string Notes,
    DateTime Date,
    int Score,
    string Opponent,
    string Venue
);

/// <summary>
/// A game format with its legality and card list.
/// </summary>
public sealed record FormatDefinition(
    int Id,
    string FormatName,
    bool IsLegal,
    IReadOnlyList<CardEntry> Cards
);

/// <summary>
/// A single card entry with quantity and foil flag.
/// </summary>
public sealed record CardEntry(
    long Id,
    string Name,
    int Quantity,
    bool IsFoil
);

/// <summary>
/// A match between two players.
/// </summary>
public sealed record Match2(
    string Label,
    Player PlayerOne,
    Player PlayerTwo,
    string Venue
);

/// <summary>
/// Individual player information.
/// </summary>
public sealed record Player(
    string Name,
    string Handle,
    string DecklistGuid,
    string DecklistName
);
