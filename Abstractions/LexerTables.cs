/*
 * Holds a named set of integer tables, lookup maps and settings in one positional record, with no
 * behavior of its own.
 */
namespace Abstractions
{
    /// <summary>
    /// Generated equality compares the list and dictionary members by reference, so two records
    /// built from separate collections with equal contents are not equal; Flags is 0 when omitted.
    /// </summary>
    public sealed record LexerTables(string Name,
        System.Collections.Generic.IReadOnlyList<int> StartStates,
        System.Collections.Generic.IReadOnlyList<int> AcceptStates,
        System.Collections.Generic.IReadOnlyList<int> Transitions,
        System.Collections.Generic.IReadOnlyList<int> ReduceRules,
        System.Collections.Generic.IReadOnlyList<int> Lookaheads,
        int StateCount,
        int SymbolCount,
        System.Collections.Generic.IReadOnlyDictionary<string, int> SymbolIds,
        System.Collections.Generic.IReadOnlyDictionary<char, int> CharClasses,
        System.Collections.Generic.IReadOnlyDictionary<int, int> StateMap,
        System.Collections.Generic.IReadOnlyDictionary<int, int> ActionMap,
        bool IsCaseSensitive,
        bool IsCompact,
        int Priority,
        bool AllowEmpty,
        bool IsSealed,
        int Flags = 0);
}
