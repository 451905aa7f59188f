namespace App.MatchIngest;

/// <summary>
/// A whole match as MatchIngestBuilder reads it: the entries of every game, the players' names and
/// the match id. Its caller builds it and hands it in.
/// </summary>
public sealed class MatchLog
{
    public IReadOnlyList<LogEntry> Entries { get; init; } = Array.Empty<LogEntry>();

    /// <summary>
    /// The players' names, in the order the log lists them.
    /// </summary>
    public IReadOnlyList<string> Players { get; init; } = Array.Empty<string>();

    public string MatchId { get; init; } = string.Empty;

    /// <summary>
    /// A player's team is their 1-based seat in the players' list, matched ignoring case, as text:
    /// the second listed player is on team "2". A name the log doesn't list is on team "0".
    /// </summary>
    public string TeamOf(string player)
    {
        int seat = Players.ToList().FindIndex(name => string.Equals(name, player, StringComparison.OrdinalIgnoreCase));
        return (seat + 1).ToString();
    }
}
