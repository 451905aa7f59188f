namespace FenteRen.Core.Models.Companion;

/// <summary>
/// One card of a deck sent with a match: the card, how many copies and the zone it is in.
/// </summary>
public sealed record DeckCardDto(
    string CardName,
    int Quantity,
    string Zone,
    int? GrpId = null);
