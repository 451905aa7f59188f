using System.CodeDom.Compiler;

namespace App.MatchIngest
{
    [GeneratedCode("System.Text.RegularExpressions.Generator", "10.0.14.27113")]
    internal sealed class RangeLine :
        System.Text.RegularExpressions.Regex
    {
        private RangeLine()
        {
            pattern = StringTable.GetString23();
            roptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            System.Text.RegularExpressions.Regex.ValidateMatchTimeout(RegexConstants.ht);
            internalMatchTimeout = RegexConstants.ht;
            factory = new RangeLine.RangeLineFactory();
            CapNames = new global::System.Collections.Hashtable { { StringTable.GetString1(), 0 }, { StringTable.GetString24(), 2 }, { StringTable.GetString25(), 1 } };
            capslist = new string[] { StringTable.GetString1(), StringTable.GetString25(), StringTable.GetString24() };
            capsize = 3;
        }
        internal static readonly RangeLine RangeLineInstance = new RangeLine();

        private sealed class RangeLineFactory :
            System.Text.RegularExpressions.RegexRunnerFactory
        {
            protected override System.Text.RegularExpressions.RegexRunner CreateInstance() =>
                new RangeLine.RangeLineFactory.RangeLineRunner();

            public RangeLineFactory()
            {
            }
            internal sealed class RangeLineRunner :
                System.Text.RegularExpressions.RegexRunner
            {
                /// <summary>Scans the input string for the next location where the regex matches.</summary>
                protected override void Scan(global::System.ReadOnlySpan<char> inputSpan)
                {
                    while (TryFindNextPossibleStartingPosition(inputSpan) && !TryMatchAtCurrentPosition(inputSpan) && runtextpos != inputSpan.Length)
                    {
                        runtextpos++;
                        if (RegexConstants.hu)
                            CheckTimeout();
                    }
                }

                private bool TryFindNextPossibleStartingPosition(global::System.ReadOnlySpan<char> inputSpan)
                {
                    int pos = runtextpos;
                    if (pos <= inputSpan.Length - 10)
                    {
                        int i = inputSpan.Slice(pos).IndexOfAny(RegexConstants.ic);
                        if (i >= 0)
                        {
                            runtextpos = pos + i;
                            return true;
                        }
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
                    global::System.ReadOnlySpan<char> remainingSpan = inputSpan.Slice(pos);

                    // Match the string, using OrdinalCasing.
                    if ((uint)remainingSpan.Length < 6 || !remainingSpan.StartsWith(StringTable.GetString45().AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    // Advance the current position past the literal.
                    remainingSpan = inputSpan.Slice(pos += 6);

                    // Match a whitespace run of at least 1.
                    int whitespaceRunLength = 0;
                    while ((uint)whitespaceRunLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[whitespaceRunLength])) whitespaceRunLength++;
                    if (whitespaceRunLength == 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    remainingSpan = remainingSpan.Slice(whitespaceRunLength);
                    pos += whitespaceRunLength;

                    // Capture the first number.
                    capture_starting_pos = pos;
                    int digitRunLength = 0;
                    while ((uint)digitRunLength < (uint)remainingSpan.Length && char.IsDigit(remainingSpan[digitRunLength])) digitRunLength++;
                    if (digitRunLength == 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    remainingSpan = remainingSpan.Slice(digitRunLength);
                    pos += digitRunLength;
                    Capture(1, capture_starting_pos, pos);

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
                    capture_starting_pos_1 = pos;
                    int digitRunLength_1 = 0;
                    while ((uint)digitRunLength_1 < (uint)remainingSpan.Length && char.IsDigit(remainingSpan[digitRunLength_1])) digitRunLength_1++;
                    if (digitRunLength_1 == 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    pos += digitRunLength_1;
                    Capture(2, capture_starting_pos_1, pos);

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
