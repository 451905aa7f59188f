/*
 * Positional record tying a card entry to a named decklist; quantities may be null.
 */
namespace App.Sideboard;

public sealed record DecklistInfo(
    int EntryId,
    string CardName,
    string Edition,
    string DecklistGuid,
    string DecklistName,
    int? Quantity,
    int? MaxQuantity,
    int? MinQuantity);
