using System.CodeDom.Compiler;

namespace App.MatchIngest
{
    [GeneratedCode("System.Text.RegularExpressions.Generator", "10.0.14.27113")]
    internal sealed class BracedBlock :
        System.Text.RegularExpressions.Regex
    {
        private BracedBlock()
        {
            pattern = StringTable.GetString26();
            roptions = System.Text.RegularExpressions.RegexOptions.None;
            System.Text.RegularExpressions.Regex.ValidateMatchTimeout(RegexConstants.ht);
            internalMatchTimeout = RegexConstants.ht;
            factory = new BracedBlock.BracedBlockFactory();
            CapNames = new global::System.Collections.Hashtable { { StringTable.GetString1(), 0 }, { StringTable.GetString27(), 1 } };
            capslist = new string[] { StringTable.GetString1(), StringTable.GetString27() };
            capsize = 2;
        }
        internal static readonly BracedBlock BracedBlockInstance = new BracedBlock();

        private sealed class BracedBlockFactory :
            System.Text.RegularExpressions.RegexRunnerFactory
        {
            protected override System.Text.RegularExpressions.RegexRunner CreateInstance() =>
                new BracedBlock.BracedBlockFactory.BracedBlockRunner();

            public BracedBlockFactory()
            {
            }
            internal sealed class BracedBlockRunner :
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
                    if (pos <= inputSpan.Length - 38)
                    {
                        int i = inputSpan.Slice(pos).IndexOfAny(RegexConstants.hy);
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
                    int braceCrawlpos = 0;
                    int trailCrawlpos = 0;
                    int lineStart = 0;
                    int braceEnd = 0;
                    int trailStart = 0;
                    int trailEnd = 0;
                    global::System.ReadOnlySpan<char> remainingSpan = inputSpan.Slice(pos);

                    // Match the leading literal.
                    if (!remainingSpan.StartsWith(StringTable.GetString41().AsSpan()))
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    // Skip the literal and any whitespace after it.
                    int leadingLength = 36;
                    while ((uint)leadingLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[leadingLength])) leadingLength++;
                    remainingSpan = remainingSpan.Slice(leadingLength);
                    pos += leadingLength;

                    // Grab the current position for the start of the capture.
                    capture_starting_pos = pos;

                    // Match the character '{'.
                    if (remainingSpan.IsEmpty || remainingSpan[0] != '{')
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    remainingSpan = inputSpan.Slice(++pos);

                    // Consume the rest of the line, then give back characters until a '}' is found.
                    lineStart = pos;
                    int lineLength = remainingSpan.IndexOf('\n');
                    if (lineLength < 0)
                    {
                        lineLength = remainingSpan.Length;
                    }
                    remainingSpan = remainingSpan.Slice(lineLength);
                    pos += lineLength;
                    braceEnd = pos;

                    for (;;)
                    {
                        braceCrawlpos = Crawlpos();
                        if (!remainingSpan.IsEmpty && remainingSpan[0] == '}')
                        {
                            remainingSpan = inputSpan.Slice(++pos);
                            Capture(1, capture_starting_pos, pos);

                            // Match trailing whitespace, giving it back as needed to reach the end of the line.
                            trailStart = pos;
                            int trailingLength = 0;
                            while ((uint)trailingLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[trailingLength])) trailingLength++;
                            remainingSpan = remainingSpan.Slice(trailingLength);
                            pos += trailingLength;
                            trailEnd = pos;

                            for (;;)
                            {
                                trailCrawlpos = Crawlpos();

                                // Match if at the end of the input or before a final new-line.
                                if (pos >= inputSpan.Length - 1 && ((uint)pos >= (uint)inputSpan.Length || inputSpan[pos] == '\n'))
                                {
                                    runtextpos = pos;
                                    Capture(0, matchStart, pos);
                                    return true;
                                }

                                UncaptureUntil(trailCrawlpos);
                                if (RegexConstants.hu)
                                    CheckTimeout();

                                if (trailStart >= trailEnd)
                                {
                                    break;
                                }
                                pos = --trailEnd;
                                remainingSpan = inputSpan.Slice(pos);
                            }
                        }

                        UncaptureUntil(braceCrawlpos);
                        if (RegexConstants.hu)
                            CheckTimeout();

                        if (lineStart >= braceEnd || (braceEnd = inputSpan.Slice(lineStart, braceEnd - lineStart).LastIndexOf('}')) < 0)
                        {
                            UncaptureUntil(0);
                            return false;
                        }
                        braceEnd += lineStart;
                        pos = braceEnd;
                        remainingSpan = inputSpan.Slice(pos);
                    }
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
