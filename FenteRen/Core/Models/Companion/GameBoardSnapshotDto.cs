namespace FenteRen.Core.Models.Companion;

/// <summary>
/// A board state captured from memory during a game.
/// </summary>
public sealed record GameBoardSnapshotDto;
