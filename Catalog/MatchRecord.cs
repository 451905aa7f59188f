/*
 * Represents one player's match result with value semantics. Two instances are equal when they
 * have the same RuntimeType and equal fields, and GetHashCode mixes the same fields so it agrees
 * with Equals. The == operator and Equals(object) both lead to the typed Equals. ToString wraps
 * AppendFields, which a derived type can override to add fields.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#nullable enable

namespace Catalog
{
    public class MatchRecord : IEquatable<MatchRecord?>
    {
        readonly int matchId;
        readonly Abstractions.UserAccount player;
        readonly int wins;
        readonly int losses;
        readonly int draws;
        readonly int? roundNumber;
        readonly string? note;

        public MatchRecord(int matchId, Abstractions.UserAccount player, int wins, int losses, int draws, int? roundNumber, string? note)
        {
            this.matchId = matchId;
            this.player = player;
            this.wins = wins;
            this.losses = losses;
            this.draws = draws;
            this.roundNumber = roundNumber;
            this.note = note;
        }

        /// <summary>
        /// Compared in Equals and hashed first in GetHashCode, so a derived class that overrides it
        /// is never equal to a base MatchRecord with the same fields.
        /// </summary>
        protected virtual Type RuntimeType => typeof(MatchRecord);

        public int MatchId { get => matchId; init => matchId = value; }

        public Abstractions.UserAccount Player { get => player; init => player = value; }

        public int Wins { get => wins; init => wins = value; }

        public int Losses { get => losses; init => losses = value; }

        public int Draws { get => draws; init => draws = value; }

        public int? RoundNumber { get => roundNumber; init => roundNumber = value; }

        public string? Note { get => note; init => note = value; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // The text opens with the values from Resources.IdGenerator.xpj and wan, and the
            // method closes it with a brace.
            builder.Append(Resources.IdGenerator.xpj());
            builder.Append(Resources.IdGenerator.wan());
            // AppendFields here always returns true, so a space separates the last field from the
            // closing brace; an override returning false would leave the space out.
            if (AppendFields(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        protected virtual bool AppendFields(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException instead of overflowing the stack if
            // nested ToString calls, such as through Player, recurse too deeply.
            RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append(Resources.IdGenerator.xpk());
            builder.Append(this.MatchId.ToString());
            builder.Append(Resources.IdGenerator.xfq());
            builder.Append(this.Player.ToString());
            builder.Append(Resources.IdGenerator.xpl());
            builder.Append(this.Wins.ToString());
            builder.Append(Resources.IdGenerator.xpm());
            builder.Append(this.Losses.ToString());
            builder.Append(Resources.IdGenerator.xpn());
            builder.Append(this.Draws.ToString());
            builder.Append(Resources.IdGenerator.xkz());
            // A null RoundNumber appends an empty string, since Nullable<T>.ToString returns empty
            // when no value is present.
            builder.Append(this.RoundNumber.ToString());
            builder.Append(Resources.IdGenerator.wta());
            // A null Note appends nothing.
            builder.Append(this.Note);
            return true;

        }

        public static bool operator !=(MatchRecord? left, MatchRecord? right)
        {
            return !(left == right);
        }

        /// <summary>
        /// True when both sides are the same reference, including both null. Otherwise a null left
        /// side gives false, and a non-null one defers to Equals.
        /// </summary>
        public static bool operator ==(MatchRecord? left, MatchRecord? right)
        {
            return ReferenceEquals(left, right) || (left is not null && left.Equals(right));
        }

        public override int GetHashCode()
        {
            // Starts from the runtime type's hash, then for each field multiplies by -1521134295
            // and adds that field's hash. Int arithmetic wraps on overflow unless the build uses
            // checked arithmetic, and the fields covered are the same ones Equals compares.
            return ((((((EqualityComparer<Type>.Default.GetHashCode(RuntimeType) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(matchId)) * -1521134295 + EqualityComparer<Abstractions.UserAccount>.Default.GetHashCode(player!)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(wins)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(losses)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(draws)) * -1521134295 + EqualityComparer<int?>.Default.GetHashCode(roundNumber)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(note!);
        }

        public override bool Equals(object? obj)
        {
            // Any object that is not a MatchRecord becomes null through the as cast and so
            // compares unequal.
            return this.Equals(obj as MatchRecord);
        }

        public virtual bool Equals(MatchRecord? other)
        {
            // Player is compared with UserAccount's own equality and Note with ordinal string
            // equality, so a null Note equals only another null Note.
            return ReferenceEquals(this, other) || (other is not null && this.RuntimeType == other.RuntimeType && EqualityComparer<int>.Default.Equals(matchId, other.matchId) && EqualityComparer<Abstractions.UserAccount>.Default.Equals(player, other.player) && EqualityComparer<int>.Default.Equals(wins, other.wins) && EqualityComparer<int>.Default.Equals(losses, other.losses) && EqualityComparer<int>.Default.Equals(draws, other.draws) && EqualityComparer<int?>.Default.Equals(roundNumber, other.roundNumber) && EqualityComparer<string?>.Default.Equals(note, other.note));
        }

        /// <summary>
        /// Shallow copy through the protected copy constructor, so the new instance shares the same
        /// Player object.
        /// </summary>
        public virtual MatchRecord Clone() => new MatchRecord(this);
        protected MatchRecord(MatchRecord original)
        {
            this.matchId = original.matchId;
            this.player = original.player;
            this.wins = original.wins;
            this.losses = original.losses;
            this.draws = original.draws;
            this.roundNumber = original.roundNumber;
            this.note = original.note;
        }

        public void Deconstruct(out int matchId, out Abstractions.UserAccount player, out int wins, out int losses, out int draws, out int? roundNumber, out string? note)
        {
            matchId = this.MatchId;
            player = this.Player;
            wins = this.Wins;
            losses = this.Losses;
            draws = this.Draws;
            roundNumber = this.RoundNumber;
            note = this.Note;
        }
    }
}
