using System.CodeDom.Compiler;

namespace App.MatchIngest
{
    [GeneratedCode("System.Text.RegularExpressions.Generator", "10.0.14.27113")]
    internal sealed class MarkedLine :
        System.Text.RegularExpressions.Regex
    {
        private MarkedLine()
        {
            pattern = StringTable.GetString16();
            roptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            System.Text.RegularExpressions.Regex.ValidateMatchTimeout(RegexConstants.ht);
            internalMatchTimeout = RegexConstants.ht;
            factory = new MarkedLine.MarkedLineFactory();
            CapNames = new global::System.Collections.Hashtable { { StringTable.GetString1(), 0 }, { StringTable.GetString17(), 1 } };
            capslist = new string[] { StringTable.GetString1(), StringTable.GetString17() };
            capsize = 2;
        }
        internal static readonly MarkedLine MarkedLineInstance = new MarkedLine();

        private sealed class MarkedLineFactory :
            System.Text.RegularExpressions.RegexRunnerFactory
        {
            protected override System.Text.RegularExpressions.RegexRunner CreateInstance() =>
                new MarkedLine.MarkedLineFactory.MarkedLineRunner();
    
            public MarkedLineFactory()
            {
            }
            internal sealed class MarkedLineRunner :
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
                    if (pos <= inputSpan.Length - 17 && pos == 0)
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
                    int crawlpos = 0;
                    int lazyEnd = 0;
                    global::System.ReadOnlySpan<char> remainingSpan = inputSpan.Slice(pos);

                    // Match if at the beginning of the input.
                    if (pos != 0)
                    {
                        UncaptureUntil(0);
                        return false;
                    }

                    // Grab the current position for the start of the capture.
                    capture_starting_pos = pos;

                    // Match at least one character that is not a new-line.
                    if (remainingSpan.IsEmpty || remainingSpan[0] == '\n')
                    {
                        UncaptureUntil(0);
                        return false;
                    }
                    remainingSpan = inputSpan.Slice(++pos);
                    lazyEnd = pos;

                    // Extend the capture one character at a time until the rest matches.
                    for (;;)
                    {
                        crawlpos = Crawlpos();
                        Capture(1, capture_starting_pos, pos);

                        // Match a whitespace run of at least 1.
                        int whitespaceRunLength = 0;
                        while ((uint)whitespaceRunLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[whitespaceRunLength])) whitespaceRunLength++;
                        if (whitespaceRunLength != 0)
                        {
                            remainingSpan = remainingSpan.Slice(whitespaceRunLength);
                            pos += whitespaceRunLength;

                            // Match the string, using OrdinalCasing.
                            if ((uint)remainingSpan.Length >= 15 && remainingSpan.StartsWith(StringTable.GetString479().AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
                            {
                                pos += 15;
                                runtextpos = pos;
                                Capture(0, matchStart, pos);
                                return true;
                            }
                        }

                        UncaptureUntil(crawlpos);
                        if (RegexConstants.hu)
                            CheckTimeout();

                        pos = lazyEnd;
                        remainingSpan = inputSpan.Slice(pos);
                        if (remainingSpan.IsEmpty || remainingSpan[0] == '\n')
                        {
                            UncaptureUntil(0);
                            return false;
                        }
                        remainingSpan = inputSpan.Slice(++pos);
                        lazyEnd = pos;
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
