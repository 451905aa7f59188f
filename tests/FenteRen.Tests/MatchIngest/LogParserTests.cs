using System.Text;
using App;
using App.MatchIngest;
using Xunit;

namespace FenteRen.Tests.MatchIngest;

public class LogParserTests
{
    // The framing LogParser reads: 0x08 0x00, a 7-bit length, then the payload "@P" + text.
    private static byte[] Frame(string text)
    {
        byte[] payload = Encoding.Latin1.GetBytes("@P" + text);
        var bytes = new List<byte> { 0x08, 0x00 };
        for (int n = payload.Length; ; n >>= 7)
        {
            bytes.Add((byte)(n < 0x80 ? n : (n & 0x7f) | 0x80));
            if (n < 0x80) break;
        }
        bytes.AddRange(payload);
        return bytes.ToArray();
    }

    [Fact]
    public void ParseFile_reads_framed_strings_into_entries_and_players()
    {
        string delimiter = " " + StringTable.GetString348() + " ";
        byte[] buffer = [
            0x01, 0x08, 0x00, // noise and a stray marker
            .. Frame("Alice" + delimiter + StringTable.GetString315() + new string('.', 140)), // two-byte length
            .. Frame("ALICE" + delimiter + StringTable.GetString315()),
            .. Frame("Bob" + delimiter + StringTable.GetString318()),
            0x08, 0x00, 0x03, (byte)'x', (byte)'y', (byte)'z', // payload not starting with "@P"
        ];
        string path = Path.Combine(Path.GetTempPath(), $"game_{Guid.NewGuid():N}_42.log");
        File.WriteAllBytes(path, buffer);
        try
        {
            ParsedGame game = LogParser.ParseFile(path);

            Assert.Equal("42", game.GetLabel());
            Assert.Equal(new[] { ErrorCode.PlayLand, ErrorCode.PlayLand, ErrorCode.Attack }, game.GetEntries().Select(e => e.GetKind()));
            // Players come only from land plays, without case-insensitive duplicates; the first
            // spelling stays. Whether "@P" is left on depends on the hidden prefix text.
            Assert.Collection(game.GetPlayers(), p => Assert.EndsWith("Alice", p));
            Assert.EndsWith("Bob", game.GetEntries()[2].Player);
            Assert.All(game.GetEntries(), e => Assert.Equal(1, e.GetTurn()));
        }
        finally
        {
            File.Delete(path);
        }

        Assert.True(LogParser.ParseFile(path).IsEmpty());
    }
}
