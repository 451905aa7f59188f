using System.CodeDom.Compiler;

namespace App.MatchIngest
{
    [GeneratedCode("System.Text.RegularExpressions.Generator", "10.0.14.27113")]
    internal sealed class LabeledNumber :
        System.Text.RegularExpressions.Regex
    {
        private LabeledNumber()
        {
            pattern = StringTable.GetString18();
            roptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            System.Text.RegularExpressions.Regex.ValidateMatchTimeout(RegexConstants.ht);
            internalMatchTimeout = RegexConstants.ht;
            factory = new LabeledNumber.LabeledNumberFactory();
            CapNames = new global::System.Collections.Hashtable { { StringTable.GetString1(), 0 }, { StringTable.GetString8(), 1 } };
            capslist = new string[] { StringTable.GetString1(), StringTable.GetString8() };
            capsize = 2;
        }
        internal static readonly LabeledNumber LabeledNumberInstance = new LabeledNumber();

        private sealed class LabeledNumberFactory :
            System.Text.RegularExpressions.RegexRunnerFactory
        {
            protected override System.Text.RegularExpressions.RegexRunner CreateInstance() =>
                new LabeledNumber.LabeledNumberFactory.LabeledNumberRunner();
    
            public LabeledNumberFactory()
            {
            }
            internal sealed class LabeledNumberRunner :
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
                    if (pos <= inputSpan.Length - 8 && pos == 0)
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
                    global::System.ReadOnlySpan<char> remainingSpan = inputSpan.Slice(pos);

                    // Match if at the beginning of the input.
                    if (pos != 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    // Match the string, using OrdinalCasing.
                    if ((uint)remainingSpan.Length < 5 || !remainingSpan.StartsWith(StringTable.GetString44().AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    // Advance the current position past the literal.
                    remainingSpan = inputSpan.Slice(pos += 5);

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

                    // Grab the current position for the start of the capture.
                    capture_starting_pos = pos;

                    // Match a digit run of at least 1.
                    int digitRunLength = 0;
                    while ((uint)digitRunLength < (uint)remainingSpan.Length && char.IsDigit(remainingSpan[digitRunLength])) digitRunLength++;
                    if (digitRunLength == 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    remainingSpan = remainingSpan.Slice(digitRunLength);
                    pos += digitRunLength;

                    // Capture what's matched between the starting positions and the current position.
                    Capture(1, capture_starting_pos, pos);

                    // Match a whitespace run of any length.
                    int whitespaceRunLength_1 = 0;
                    while ((uint)whitespaceRunLength_1 < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[whitespaceRunLength_1])) whitespaceRunLength_1++;
                    remainingSpan = remainingSpan.Slice(whitespaceRunLength_1);
                    pos += whitespaceRunLength_1;

                    // Match the character ':'.
                    if (remainingSpan.IsEmpty || remainingSpan[0] != ':')
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    remainingSpan = remainingSpan.Slice(1);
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
