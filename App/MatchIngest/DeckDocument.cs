using FenteRen.Core.Entities.Enums;

namespace App.MatchIngest;

/// <summary>
/// A deck read by DeckParser from its XML document: id, last-modified milliseconds, condition kind,
/// name, the format named by the deck name, export time (UTC) and its card rows.
/// </summary>
public sealed record DeckDocument(
    string Id,
    long LastMs,
    ProcessState Kind,
    string Name,
    MtgFormat Format,
    DateTime? ExportedUtc,
    IReadOnlyList<DeckCardRow> Cards);

/// <summary>
/// One card row of a deck document: the stack count, the container id and whether it is main deck.
/// </summary>
public sealed record DeckCardRow(int Stack, int ContainerId, bool IsMain);
