/*
 * Checks ArenaLogParser.GetPlatformInfo on a temp file. An empty log reports the Idle stage and a
 * log with lines reports None. Both give Unavailable quality and no items.
 */
using Adapters;
using App.MatchIngest;
using FenteRen.Core.Entities.Enums;
using Xunit;

namespace FenteRen.Tests.MatchIngest;

public class ArenaLogParserTests
{
    [Fact]
    public void GetPlatformInfo_tells_an_empty_log_from_one_with_lines()
    {
        // GetTempFileName creates the file empty, so the first read sees a real but blank log.
        string path = Path.GetTempFileName();
        try
        {
            ParseResult empty = new ArenaLogParser().GetPlatformInfo(path);
            Assert.Equal((LoadStage.Idle, DataQuality.Unavailable, 0), (empty.Stage, empty.Quality, empty.Items.Length));

            File.WriteAllText(path, "line 1\nline 2\n");
            ParseResult read = new ArenaLogParser().GetPlatformInfo(path);
            Assert.Equal((LoadStage.None, DataQuality.Unavailable, 0), (read.Stage, read.Quality, read.Items.Length));
        }
        finally
        {
            File.Delete(path);
        }
    }
}
