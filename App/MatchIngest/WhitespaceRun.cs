using System.CodeDom.Compiler;

namespace App.MatchIngest
{
    [GeneratedCode("System.Text.RegularExpressions.Generator", "10.0.14.27113")]
    internal sealed class WhitespaceRun :
        System.Text.RegularExpressions.Regex
    {
        private WhitespaceRun()
        {
            pattern = StringTable.GetString14();
            roptions = System.Text.RegularExpressions.RegexOptions.None;
            System.Text.RegularExpressions.Regex.ValidateMatchTimeout(RegexConstants.ht);
            internalMatchTimeout = RegexConstants.ht;
            factory = new WhitespaceRun.WhitespaceRunFactory();
            capsize = 1;
        }
        internal static readonly WhitespaceRun WhitespaceRunInstance = new WhitespaceRun();

        private sealed class WhitespaceRunFactory :
            System.Text.RegularExpressions.RegexRunnerFactory
        {
            protected override System.Text.RegularExpressions.RegexRunner CreateInstance() =>
                new WhitespaceRun.WhitespaceRunFactory.WhitespaceRunRunner();
    
            public WhitespaceRunFactory()
            {
            }
            internal sealed class WhitespaceRunRunner :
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
                    if (pos <= inputSpan.Length - 2)
                    {
                        global::System.ReadOnlySpan<char> remainingSpan = inputSpan.Slice(pos);

                        // Look for a candidate character that is followed by whitespace.
                        for (int pass = 0; pass < remainingSpan.Length - 1; pass++)
                        {
                            int i = remainingSpan.Slice(pass).IndexOfAny(RegexConstants.ig);
                            if (i < 0)
                            {
                                break;
                            }

                            pass += i;

                            // The candidate was the last character; fail.
                            if ((uint)(pass + 1) >= (uint)remainingSpan.Length)
                            {
                                break;
                            }

                            // Check if the next character is whitespace.
                            if (char.IsWhiteSpace(remainingSpan[pass + 1]))
                            {
                                runtextpos = pos + pass;
                                return true;
                            }
                        }
                    }

                    // No match found.
                    runtextpos = inputSpan.Length;
                    return false;
                }

                private bool TryMatchAtCurrentPosition(global::System.ReadOnlySpan<char> inputSpan)
                {
                    int pos = runtextpos;
                    int posAtStartOfMatch = pos;

                    // Match a whitespace run of at least 2.
                    global::System.ReadOnlySpan<char> remainingSpan = inputSpan.Slice(pos);
                    int whitespaceRunLength = 0;
                    while ((uint)whitespaceRunLength < (uint)remainingSpan.Length && char.IsWhiteSpace(remainingSpan[whitespaceRunLength])) whitespaceRunLength++;
                    if (whitespaceRunLength < 2)
                    {
                        return false;
                    }

                    remainingSpan = remainingSpan.Slice(whitespaceRunLength);
                    pos += whitespaceRunLength;

                    // No backtracking to do on success.
                    runtextpos = pos;
                    Capture(0, posAtStartOfMatch, pos);
                    return true;
                }
            }
        }
    }
}
