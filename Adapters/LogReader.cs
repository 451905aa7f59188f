namespace Adapters;

/// <summary>
/// Reads a log file line by line while the game may still be writing to it.
/// </summary>
public static class LogReader
{
    /// <summary>
    /// Opens the file with the same sharing as LogParser.ParseFile and yields its lines lazily.
    /// </summary>
    public static IEnumerable<string> ReadLines(string path)
    {
        using FileStream stream = new(path, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
        using StreamReader reader = new(stream);

        while (reader.ReadLine() is { } line)
            yield return line;
    }
}
