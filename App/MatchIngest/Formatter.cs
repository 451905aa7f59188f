namespace App.MatchIngest;

/// <summary>
/// Splits a log message into who acted and what they did, for the text fields of ingest events.
/// Card tags are first decoded to card names (LogParser.ReplaceEntryTags).
/// </summary>
public static class Formatter
{
    /// <summary>
    /// The decoded message up to its first space; a message without a space is all actor.
    /// </summary>
    public static string GetActor(string message)
    {
        string text = LogParser.ReplaceEntryTags(message).Trim();
        int space = text.IndexOf(' ');
        return space < 0 ? text : text[..space];
    }

    /// <summary>
    /// The decoded message after the actor, trimmed; null when nothing follows it.
    /// </summary>
    public static string? GetDetail(string message)
    {
        string text = LogParser.ReplaceEntryTags(message).Trim();
        int space = text.IndexOf(' ');
        return space < 0 ? null : text[(space + 1)..].Trim();
    }
}
