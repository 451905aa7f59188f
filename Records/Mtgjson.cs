/*
 * Declares small immutable value records, six deriving from ValidatedRecord, plus an abstract base
 * whose three nested sealed variants each carry one integer and are referenced by the list record
 * below.
 */
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Abstractions;

namespace Records
{
    public sealed record CountRecord2(int Count) : ValidatedRecord;
    public sealed record IndexedLetterRecord(int Index, char Letter) : ValidatedRecord;
    /// <summary>
    /// Either limit may be null, leaving that side unbounded or unspecified.
    /// </summary>
    public sealed record RangeRecord(int Anchor, int? LowerLimit, int? UpperLimit) : ValidatedRecord;
}

namespace Abstractions
{
    /// <summary>
    /// Abstract, so only its nested sealed variants can be created from this code.
    /// </summary>
    public abstract record Attacker
    {
        public sealed record MeleeAttacker(int Strength) : Attacker;
        public sealed record RangedAttacker(int Range) : Attacker;
        public sealed record SiegeAttacker(int Reach) : Attacker;
    }
}

namespace Records
{
    /// <summary>
    /// Each tuple pairs an integer with one variant.
    /// </summary>
    public sealed record AttackerListRecord(IReadOnlyList<(int, Attacker)> Attackers) : ValidatedRecord;
    public sealed record BlockListRecord(IReadOnlyList<(int, int)> Blocks) : ValidatedRecord;
    public sealed record AmountRecord(int Amount) : ValidatedRecord;
}
