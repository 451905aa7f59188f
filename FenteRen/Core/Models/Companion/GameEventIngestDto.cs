namespace FenteRen.Core.Models.Companion;

/// <summary>
/// A client-measured timeline fact: what happened, the turn it happened on, the card
/// and/or target it involved, and a small integer value.
/// </summary>
public sealed record GameEventIngestDto(
    int Seq,
    int? Turn,
    string Kind,
    bool? Me,
    string? CardName,
    int? GrpId,
    string? TargetName,
    int? Value,
    string? Text);
