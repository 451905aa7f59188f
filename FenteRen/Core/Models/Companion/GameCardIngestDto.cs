using FenteRen.Core.Entities.Enums;

namespace FenteRen.Core.Models.Companion;

/// <summary>
/// A client-measured card presence fact for one game: the card, the zone it was in,
/// and how many copies. A game may carry many of these (one per card-zone pair), so
/// each game describes its full measured per-card presence.
/// </summary>
public sealed record GameCardIngestDto(
    string CardName,
    GameCardZone Zone,
    int Quantity,
    int? GrpId = null);
