using System.CodeDom.Compiler;

namespace App.MatchIngest
{
    [GeneratedCode("System.Text.RegularExpressions.Generator", "10.0.14.27113")]
    internal sealed class ParenthesizedRange :
        System.Text.RegularExpressions.Regex
    {
        private ParenthesizedRange()
        {
            pattern = StringTable.GetString19();
            roptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            System.Text.RegularExpressions.Regex.ValidateMatchTimeout(RegexConstants.ht);
            internalMatchTimeout = RegexConstants.ht;
            factory = new ParenthesizedRange.ParenthesizedRangeFactory();
            CapNames = new global::System.Collections.Hashtable { { StringTable.GetString1(), 0 }, { StringTable.GetString20(), 2 }, { StringTable.GetString21(), 3 }, { StringTable.GetString22(), 1 } };
            capslist = new string[] { StringTable.GetString1(), StringTable.GetString22(), StringTable.GetString20(), StringTable.GetString21() };
            capsize = 4;
        }
        internal static readonly ParenthesizedRange ParenthesizedRangeInstance = new ParenthesizedRange();

        private sealed class ParenthesizedRangeFactory :
            System.Text.RegularExpressions.RegexRunnerFactory
        {
            protected override System.Text.RegularExpressions.RegexRunner CreateInstance() =>
                new ParenthesizedRange.ParenthesizedRangeFactory.ParenthesizedRangeRunner();
    
            public ParenthesizedRangeFactory()
            {
            }
            internal sealed class ParenthesizedRangeRunner :
                System.Text.RegularExpressions.RegexRunner
            {
                /// <summary>Scans the input string for the next location where the regex matches.</summary>
                protected override void Scan(global::System.ReadOnlySpan<char> inputSpan)
                {
                    if (TryFindNextPossibleStartingPosition(inputSpan) && !TryMatchAtCurrentPosition(inputSpan))
                    {
                        runtextpos = inputSpan.Length;
                    }
                }

                private bool TryFindNextPossibleStartingPosition(global::System.ReadOnlySpan<char> inputSpan)
                {
                    int pos = runtextpos;
                    if (pos <= inputSpan.Length - 6 && pos == 0)
                    {
                        return true;
                    }

                    // No match found.
                    runtextpos = inputSpan.Length;
                    return false;
                }

                private bool TryMatchAtCurrentPosition(global::System.ReadOnlySpan<char> inputSpan)
                {
                    int pos = runtextpos;
                    int matchStart = pos;
                    int capture_starting_pos = 0;
                    int capture_starting_pos_1 = 0;
                    int capture_starting_pos_2 = 0;
                    ulong charMinusLow;
                    global::System.ReadOnlySpan<char> remainingSpan = inputSpan.Slice(pos);

                    // Match if at the beginning of the input.
                    if (pos != 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    // Grab the current position for the start of the capture.
                    capture_starting_pos = pos;

                    // Match one of the characters 'L', 'W', 'l' or 'w'.
                    if (remainingSpan.IsEmpty ||
                        ((long)((0x8010000080100000UL << (int)(charMinusLow = (uint)(remainingSpan[0] - 'L'))) & (charMinusLow - 64)) >= 0))
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    // Advance the current position past the matched character.
                    remainingSpan = inputSpan.Slice(++pos);
                    Capture(1, capture_starting_pos, pos);

                    // Match a whitespace run of any length.
                    int whitespaceRunLength = 0;
                    while ((uint)whitespaceRunLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[whitespaceRunLength])) whitespaceRunLength++;
                    remainingSpan = remainingSpan.Slice(whitespaceRunLength);
                    pos += whitespaceRunLength;

                    // Match the character '(' followed by any whitespace.
                    if (remainingSpan.IsEmpty || remainingSpan[0] != '(')
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    int openLength = 1;
                    while ((uint)openLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[openLength])) openLength++;
                    remainingSpan = remainingSpan.Slice(openLength);
                    pos += openLength;

                    // Capture the first number.
                    capture_starting_pos_1 = pos;
                    int digitRunLength = 0;
                    while ((uint)digitRunLength < (uint)remainingSpan.Length && char.IsDigit(remainingSpan[digitRunLength])) digitRunLength++;
                    if (digitRunLength == 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    remainingSpan = remainingSpan.Slice(digitRunLength);
                    pos += digitRunLength;
                    Capture(2, capture_starting_pos_1, pos);

                    // Match a whitespace run of any length.
                    int whitespaceRunLength_1 = 0;
                    while ((uint)whitespaceRunLength_1 < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[whitespaceRunLength_1])) whitespaceRunLength_1++;
                    remainingSpan = remainingSpan.Slice(whitespaceRunLength_1);
                    pos += whitespaceRunLength_1;

                    // Match the character '-' followed by any whitespace.
                    if (remainingSpan.IsEmpty || remainingSpan[0] != '-')
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    int dashLength = 1;
                    while ((uint)dashLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[dashLength])) dashLength++;
                    remainingSpan = remainingSpan.Slice(dashLength);
                    pos += dashLength;

                    // Capture the second number.
                    capture_starting_pos_2 = pos;
                    int digitRunLength_1 = 0;
                    while ((uint)digitRunLength_1 < (uint)remainingSpan.Length && char.IsDigit(remainingSpan[digitRunLength_1])) digitRunLength_1++;
                    if (digitRunLength_1 == 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    remainingSpan = remainingSpan.Slice(digitRunLength_1);
                    pos += digitRunLength_1;
                    Capture(3, capture_starting_pos_2, pos);

                    // Match a whitespace run of any length.
                    int whitespaceRunLength_2 = 0;
                    while ((uint)whitespaceRunLength_2 < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[whitespaceRunLength_2])) whitespaceRunLength_2++;
                    remainingSpan = remainingSpan.Slice(whitespaceRunLength_2);
                    pos += whitespaceRunLength_2;

                    // Match the character ')'.
                    if (remainingSpan.IsEmpty || remainingSpan[0] != ')')
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    pos++;

                    // No backtracking to do on success.
                    runtextpos = pos;
                    Capture(0, matchStart, pos);
                    return true;
                }

                /// <summary>Uncaptures until the last index captured is no longer larger than the specified <paramref name="lastPos"/>.</summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
                private void UncaptureUntil(int lastPos)
                {
                    while (Crawlpos() > lastPos)
                        Uncapture();
                }
            }
        }
    }
}
