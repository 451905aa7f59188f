/*
 * Turns a binary game log into a ParsedGame. ParseFile reads the whole file into memory and passes
 * the bytes to Parse. Parse pulls out length-prefixed strings, strips and trims them, classifies
 * each by regex or substring, and records one LogEntry per line with its card stickers and a
 * running turn number. The turn counter and player list are local to each Parse call, so calls
 * share no state. PrimaryReference, ReplaceEntryTags and ExtractCardName work afterwards on single
 * entries or lines, using the same sticker pattern.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace App.MatchIngest;

public static partial class LogParser {
    private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

    /// <summary>
    /// Substrings that end a player name in NameFromPromptContext. Three of them (326, 327 and 332)
    /// are also phrases that IdentifyMessage uses to classify lines.
    /// </summary>
    private static readonly string[] PromptDelimiters = [
        StringTable.GetString348(),
        StringTable.GetString349(),
        StringTable.GetString350(),
        StringTable.GetString351(),
        StringTable.GetString352(),
        StringTable.GetString326(),
        StringTable.GetString353(),
        StringTable.GetString354(),
        StringTable.GetString327(),
        StringTable.GetString355(),
        StringTable.GetString356(),
        StringTable.GetString357(),
        StringTable.GetString358(),
        StringTable.GetString359(),
        StringTable.GetString360(),
        StringTable.GetString361(),
        StringTable.GetString362(),
        StringTable.GetString363(),
        StringTable.GetString364(),
        StringTable.GetString365(),
        StringTable.GetString332(),
        StringTable.GetString366(),
        StringTable.GetString367()];

    // Index in this array is the number the word stands for.
    private static readonly string[] NumberWords = [
        StringTable.GetString336(),
        StringTable.GetString340(),
        StringTable.GetString341(),
        StringTable.GetString344(),
        StringTable.GetString337(),
        StringTable.GetString338(),
        StringTable.GetString342(),
        StringTable.GetString345(),
        StringTable.GetString346(),
        StringTable.GetString339(),
        StringTable.GetString343(),
        StringTable.GetString347()];

    /// <summary>
    /// Matches an inline sticker such as @[Forest@:123,456@], capturing name Forest, card id 123
    /// and instance id 456. The lazy name group stops at the first @:, so adjacent stickers match
    /// separately.
    /// </summary>
    [GeneratedRegex("@\\[(?<name>.+?)@:(?<id>\\d+),(?<inst>\\d+):@\\]")]
    private static partial Regex StickerPattern();

    /// <summary>
    /// Anchored at both ends, so Turn 3: PlayerA yields n = 3 and p = PlayerA. Parse treats a match
    /// only as a signal and never uses its number as the turn.
    /// </summary>
    [GeneratedRegex("^Turn (?<n>\\d+): (?<p>.+)$")]
    private static partial Regex TurnChangePrefixPattern();

    /// <summary>
    /// The count is captured as \w+, so it may be digits or a word, and ParsePossiblyWord resolves
    /// both; MulliganPattern works the same way.
    /// </summary>
    [GeneratedRegex("^(?<p>.+?) begins the game with (?<n>\\w+) cards in hand")]
    private static partial Regex StartHandPattern();

    [GeneratedRegex("^(?<p>.+?) mulligans to (?<n>\\w+)")]
    private static partial Regex MulliganPattern();

    /// <summary>
    /// Lets other processes keep reading, writing or deleting the file while it is copied, so a log
    /// still being written can be opened. An IOException or UnauthorizedAccessException yields an
    /// empty ParsedGame instead of throwing.
    /// </summary>
    public static ParsedGame ParseFile(string path) {
        byte[] buffer;

        try {
            using FileStream stream = new(path, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
            using MemoryStream memoryStream = new();
            stream.CopyTo(memoryStream);
            buffer = memoryStream.ToArray();
        } catch (IOException) {
            return new ParsedGame();
        } catch (UnauthorizedAccessException) {
            return new ParsedGame();
        }

        return Parse(buffer, ExtractGameIdFromFilename(path));
    }

    /// <summary>
    /// The turn starts at 1 and advances only when a PlayLand line follows a turn tag, so lines
    /// between the tag and that land keep the previous turn. For example, tag, cast, land, attack
    /// gives turns 1, 1, 2, 2.
    /// </summary>
    public static ParsedGame Parse(byte[] buffer, string sourceId = "") {
        List<LogEntry> messages = [];
        List<string> players = [];
        int turnNumber = 1;
        bool turnTagPending = false;

        foreach (string text in EnumerateAssetStrings(buffer)) {
            string normalized = NormalizeLogLine(text);

            if (normalized.Length == 0)
                continue;

            IReadOnlyList<CardReference> stickers = ParseStickerReferences(normalized);
            (ErrorCode messageType, string? player, int? number, int? secondaryNumber) = IdentifyMessage(normalized);

            // Only the first PlayLand after a tag advances the turn. Two tags before any land
            // still add just one, because the flag is simply set again.
            if (messageType == ErrorCode.PlayLand) {
                if (turnTagPending) {
                    turnNumber++;
                    turnTagPending = false;
                }

                // Players are collected only from PlayLand lines, without duplicates
                // that differ only in case. The first spelling seen is kept.
                if (player is not null && !players.Contains(player, StringComparer.OrdinalIgnoreCase))
                    players.Add(player);
            } else if (messageType == ErrorCode.TurnNumberTag) {
                turnTagPending = true;
            }

            // Player is the regex-captured name for turn, starting-hand and mulligan lines, and
            // otherwise whatever NameFromPromptContext found, or null.
            LogEntry message = new() { Player = player };
            message.SetKind(messageType);
            message.SetText(normalized);
            message.SetValue(number);
            message.SetExtra(secondaryNumber);
            message.SetTurn(turnNumber);
            message.SetReferences(stickers);

            messages.Add(message);
        }

        ParsedGame game = new();
        game.SetLabel(sourceId);
        game.SetPlayers(players);
        game.SetEntries(messages);
        return game;
    }

    /// <summary>
    /// Scans for a two-byte marker, reads a 7-bit length right after it, and yields the following
    /// bytes as Latin-1, one char per byte. A candidate is dropped unless its length is 2 to 8191,
    /// it fits in the buffer, and its first two bytes match a fixed pair.
    /// </summary>
    private static IEnumerable<string> EnumerateAssetStrings(byte[] buffer) {
        for (int i = 0; i < buffer.Length - 2; i++) {
            if (buffer[i] != 0x08 || buffer[i + 1] != 0x00)
                continue;

            int position = i + 2;
            int length = Read7BitLength(buffer, ref position);

            // Requiring a length of at least 2 is also what keeps buffer[position + 1] below
            // inside the string.
            if (length <= 1 || length >= 8192 || position + length > buffer.Length)
                continue;

            if (buffer[position] != 0x40 || buffer[position + 1] != 0x50)
                continue;

            yield return Latin1.GetString(buffer, position, length);

            // Once the loop adds 1, scanning resumes after the string's last byte, so marker bytes
            // inside an accepted string are never taken as new candidates.
            i = position + length - 1;
        }
    }

    /// <summary>
    /// Decodes a little-endian base-128 length: each byte adds its low 7 bits, and a set high bit
    /// means another byte follows. Bytes 0x96 0x01 give 0x16 + (1 &lt;&lt; 7) = 150. Reading stops
    /// after five bytes or at the buffer's end, and position is left just past the last byte read.
    /// </summary>
    private static int Read7BitLength(byte[] buffer, ref int position) {
        int result = 0;
        int shift = 0;

        while (position < buffer.Length) {
            byte value = buffer[position++];
            // A fifth byte shifted by 28 can set the sign bit; the caller's length <= 1 check
            // rejects the resulting negative length.
            result |= (value & 0x7f) << shift;

            if ((value & 0x80) == 0)
                break;

            shift += 7;

            if (shift > 28)
                break;
        }

        return result;
    }

    /// <summary>
    /// Drops two characters for each leading copy of a fixed prefix, repeating while it still
    /// matches, then trims whitespace. A line left empty is skipped by Parse.
    /// </summary>
    private static string NormalizeLogLine(string text) {
        while (text.StartsWith(StringTable.GetString313(), StringComparison.Ordinal))
            text = text[2..];

        return text.Trim();
    }

    /// <summary>
    /// Tries the three anchored regexes first, then a chain of substring tests where the first hit
    /// wins. A line holding phrases for several kinds gets the earliest kind in the chain, and a
    /// line matching none is Other. Only turn tags carry Number; starting-hand and mulligan lines
    /// put their card count in SecondaryNumber.
    /// </summary>
    private static (ErrorCode MessageType, string? Player, int? Number, int? SecondaryNumber) IdentifyMessage(string text) {
        Match turnMatch = TurnChangePrefixPattern().Match(text);

        if (turnMatch.Success) {
            return (
                ErrorCode.TurnNumberTag,
                turnMatch.Groups[StringTable.GetString35()].Value.Trim(),
                int.Parse(turnMatch.Groups[StringTable.GetString8()].Value),
                null);
        }

        Match startHand = StartHandPattern().Match(text);

        if (startHand.Success) {
            return (
                ErrorCode.DrawCountStart,
                startHand.Groups[StringTable.GetString35()].Value.Trim(),
                null,
                ParsePossiblyWord(startHand.Groups[StringTable.GetString8()].Value));
        }

        Match mulligan = MulliganPattern().Match(text);

        if (mulligan.Success) {
            return (
                ErrorCode.DrawCountMulligan,
                mulligan.Groups[StringTable.GetString35()].Value.Trim(),
                null,
                ParsePossiblyWord(mulligan.Groups[StringTable.GetString8()].Value));
        }

        string? prompt = NameFromPromptContext(text);

        ErrorCode type = text.Contains(StringTable.GetString314(), StringComparison.Ordinal) ? ErrorCode.CastSpell :
            text.Contains(StringTable.GetString315(), StringComparison.Ordinal) ? ErrorCode.PlayLand :
            text.Contains(StringTable.GetString316(), StringComparison.Ordinal) || text.Contains(StringTable.GetString317(), StringComparison.Ordinal) ? ErrorCode.ActivateAbility :
            text.Contains(StringTable.GetString318(), StringComparison.Ordinal) ? ErrorCode.Attack :
            text.Contains(StringTable.GetString319(), StringComparison.Ordinal) ? ErrorCode.Block :
            text.Contains(StringTable.GetString320(), StringComparison.Ordinal) ? ErrorCode.Damage :
            text.Contains(StringTable.GetString321(), StringComparison.Ordinal) || text.Contains(StringTable.GetString322(), StringComparison.Ordinal) ? ErrorCode.LifeChange :
            text.Contains(StringTable.GetString323(), StringComparison.Ordinal) ? ErrorCode.Concede :
            text.Contains(StringTable.GetString324(), StringComparison.Ordinal) ? ErrorCode.Choose :
            text.Contains(StringTable.GetString325(), StringComparison.Ordinal) ? ErrorCode.Target :
            text.Contains(StringTable.GetString326(), StringComparison.Ordinal) ? ErrorCode.Reveal :
            text.Contains(StringTable.GetString327(), StringComparison.Ordinal) ? ErrorCode.Discard :
            text.Contains(StringTable.GetString328(), StringComparison.Ordinal) ? ErrorCode.Counter :
            text.Contains(StringTable.GetString329(), StringComparison.Ordinal) ? ErrorCode.Exile :
            text.Contains(StringTable.GetString330(), StringComparison.Ordinal) ? ErrorCode.Sacrifice :
            text.Contains(StringTable.GetString331(), StringComparison.Ordinal) || text.Contains(StringTable.GetString332(), StringComparison.Ordinal) ? ErrorCode.Win :
            text.Contains(StringTable.GetString333(), StringComparison.Ordinal) || text.Contains(StringTable.GetString334(), StringComparison.Ordinal) ? ErrorCode.Loss : ErrorCode.Other;

        return (type, prompt, null, null);
    }

    /// <summary>
    /// A delimiter at index 0 is ignored. The earliest delimiter after that wins regardless of its
    /// order in PromptDelimiters. The trimmed name must be 1 to 39 characters long.
    /// </summary>
    private static string? NameFromPromptContext(string text) {
        // Lines that begin with this fixed prefix get no player name.
        if (text.StartsWith(StringTable.GetString40(), StringComparison.Ordinal))
            return null;

        int splitAt = -1;

        // If one delimiter occurs at index 7 and another at index 3, splitAt ends as 3 and the
        // name is the trimmed first three characters.
        foreach (string delimiter in PromptDelimiters) {
            int index = text.IndexOf(delimiter, StringComparison.Ordinal);

            if (index > 0 && (splitAt < 0 || index < splitAt))
                splitAt = index;
        }

        if (splitAt <= 0)
            return null;

        string candidate = text[..splitAt].Trim();
        int length = candidate.Length;
        return length > 0 && length < 40 ? candidate : null;
    }

    /// <summary>
    /// Searches from the first occurrence of the phrase IdentifyMessage uses for Choose, or failing
    /// that the one for Target, and returns the first sticker at or after it. With no such phrase,
    /// or no sticker after it, the line's first reference is returned. An entry with no references
    /// gives null.
    /// </summary>
    public static CardReference? PrimaryReference(LogEntry message) {
        if (message.GetReferences().Count == 0)
            return null;

        int phraseIndex = message.GetText().IndexOf(StringTable.GetString324(), StringComparison.Ordinal);

        if (phraseIndex < 0)
            phraseIndex = message.GetText().IndexOf(StringTable.GetString325(), StringComparison.Ordinal);

        if (phraseIndex < 0)
            return message.GetReferences()[0];

        Match match = StickerPattern().Match(message.GetText(), phraseIndex);

        if (!match.Success)
            return message.GetReferences()[0];

        // Builds a new CardReference rather than returning the list item; it is equal by value to
        // the one ParseStickerReferences built from the same match.
        return new CardReference(
            match.Groups[StringTable.GetString2()].Value,
            int.Parse(match.Groups[StringTable.GetString29()].Value),
            int.Parse(match.Groups[StringTable.GetString33()].Value));
    }

    /// <summary>
    /// Replaces each sticker with the same captured group that ParseStickerReferences uses as the
    /// card name.
    /// </summary>
    public static string ReplaceEntryTags(string text) {
        return StickerPattern().Replace(text, match => match.Groups[StringTable.GetString2()].Value);
    }

    /// <summary>
    /// Finds a fixed phrase and reads the name after it. If the remainder begins with a fixed
    /// prefix, the first sticker match supplies the name; otherwise the text up to the first '.',
    /// '(' or ',' is used. For a remainder of Forest (tapped). the cut is at index 7, giving
    /// Forest. A missing phrase or a name outside 1 to 39 characters gives null.
    /// </summary>
    public static string? ExtractCardName(string normalizedLine) {
        int phraseIndex = normalizedLine.IndexOf(StringTable.GetString335(), StringComparison.Ordinal);

        if (phraseIndex < 0)
            return null;

        string afterPhrase = normalizedLine[(phraseIndex + StringTable.GetString335().Length)..];

        if (afterPhrase.StartsWith(StringTable.GetString40(), StringComparison.Ordinal)) {
            Match match = StickerPattern().Match(afterPhrase);
            return match.Success ? match.Groups[StringTable.GetString2()].Value : null;
        }

        int delimiter = afterPhrase.IndexOfAny(['.', '(', ',']);
        // A delimiter at index 0 is not used as a cut, so the whole remainder is kept and trimmed.
        string candidate = (delimiter > 0 ? afterPhrase[..delimiter] : afterPhrase).Trim();
        int length = candidate.Length;
        return length > 0 && length < 40 ? candidate : null;
    }

    /// <summary>
    /// Returns one CardReference per sticker in order of appearance, duplicates included.
    /// </summary>
    private static IReadOnlyList<CardReference> ParseStickerReferences(string text) {
        MatchCollection matches = StickerPattern().Matches(text);

        if (matches.Count == 0)
            return [];

        List<CardReference> stickers = new(matches.Count);

        foreach (Match match in matches) {
            stickers.Add(new CardReference(
                match.Groups[StringTable.GetString2()].Value,
                int.Parse(match.Groups[StringTable.GetString29()].Value),
                int.Parse(match.Groups[StringTable.GetString33()].Value)));
        }

        return stickers;
    }

    /// <summary>
    /// Looks up the lowercase form in NumberWords first, then falls back to parsing the original
    /// text as an integer. Anything else, including a number out of int range, gives null.
    /// </summary>
    private static int? ParsePossiblyWord(string value) {
        string lowered = value.ToLowerInvariant();
        int index = Array.IndexOf(NumberWords, lowered);

        if (index >= 0)
            return index;

        return int.TryParse(value, out int parsed) ? parsed : null;
    }

    /// <summary>
    /// Keeps what follows the last underscore, so match_42.log gives 42. A name with no underscore,
    /// or one ending in an underscore, is returned whole.
    /// </summary>
    private static string ExtractGameIdFromFilename(string path) {
        string name = Path.GetFileNameWithoutExtension(path);
        int underscoreIndex = name.LastIndexOf('_');

        if (underscoreIndex < 0 || underscoreIndex >= name.Length - 1)
            return name;

        return name[(underscoreIndex + 1)..];
    }
}
