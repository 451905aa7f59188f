/*
 * Holds the outcome of one game and its optional statistics (two life totals, notes, turns,
 * mulligans, rank) as a mutable object that is compared by value. Getter and setter pairs read and
 * write seven private fields. Equality, hashing, cloning and deconstruction all walk those same
 * seven fields, so a new field must be added to every one of them to keep them consistent.
 * ToString joins label strings from App.StringTable with each field's value and the derived
 * IsDecided flag. The setters change fields that feed GetHashCode, so a record changed while it
 * sits in a hash-based collection can no longer be found there.
 */
namespace App.MatchIngest
{
    public sealed class GameRecord : System.IEquatable<GameRecord>
    {
        /// <summary>
        /// The enum's default value marks a game with no result yet; IsDecided depends on this.
        /// </summary>
        private FenteRen.Core.Entities.Enums.GameResult result;
        /// <summary>
        /// Nullable counts print as empty text in ToString when they hold no value, because
        /// Nullable&lt;int&gt;.ToString returns an empty string in that case.
        /// </summary>
        private int? playerOneLife;
        private int? playerTwoLife;
        private string notes;
        private int? turns;
        private int? mulligans;
        private int? rank;
        /// <summary>
        /// Arguments are stored as given with no checks, so null notes and negative or out-of-range
        /// numbers are accepted.
        /// </summary>
        public GameRecord(FenteRen.Core.Entities.Enums.GameResult result, int? playerOneLife, int? playerTwoLife, string notes, int? turns, int? mulligans, int? rank)
        {
            this.result = result;
            this.playerOneLife = playerOneLife;
            this.playerTwoLife = playerTwoLife;
            this.notes = notes;
            this.turns = turns;
            this.mulligans = mulligans;
            this.rank = rank;
        }
        /// <summary>
        /// Equals requires both sides to report the same contract; since the class is sealed, this
        /// holds for any two non-null GameRecord instances.
        /// </summary>
        private System.Type EqualityContract
        {
            get { return typeof(GameRecord); }
        }
        public FenteRen.Core.Entities.Enums.GameResult GetResult()
        {
            return result;
        }
        public void SetResult(FenteRen.Core.Entities.Enums.GameResult value)
        {
            result = value;
        }
        public int? GetPlayerOneLife()
        {
            return playerOneLife;
        }
        public void SetPlayerOneLife(int? value)
        {
            playerOneLife = value;
        }
        public int? GetPlayerTwoLife()
        {
            return playerTwoLife;
        }
        public void SetPlayerTwoLife(int? value)
        {
            playerTwoLife = value;
        }
        public string GetNotes()
        {
            return notes;
        }
        public void SetNotes(string value)
        {
            notes = value;
        }
        public int? GetTurns()
        {
            return turns;
        }
        public void SetTurns(int? value)
        {
            turns = value;
        }
        public int? GetMulligans()
        {
            return mulligans;
        }
        public void SetMulligans(int? value)
        {
            mulligans = value;
        }
        public int? GetRank()
        {
            return rank;
        }
        public void SetRank(int? value)
        {
            rank = value;
        }
        /// <summary>
        /// True for any result except the enum's zero value, so a record built with
        /// default(GameResult) counts as undecided.
        /// </summary>
        public bool IsDecided()
        {
            return GetResult() != default(FenteRen.Core.Entities.Enums.GameResult);
        }
        /// <summary>
        /// Writes two StringTable strings, then the members, then a space before the closing brace
        /// only when PrintMembers returns true, which it always does.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(App.StringTable.GetString395());
            builder.Append(App.StringTable.GetString50());
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when stack space runs low, rather than
            // letting the process overflow its stack.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(App.StringTable.GetString396());
            builder.Append(GetResult().ToString());
            builder.Append(App.StringTable.GetString397());
            builder.Append(GetPlayerOneLife().ToString());
            builder.Append(App.StringTable.GetString398());
            builder.Append(GetPlayerTwoLife().ToString());
            builder.Append(App.StringTable.GetString399());
            // Null notes write nothing.
            builder.Append(GetNotes());
            builder.Append(App.StringTable.GetString372());
            builder.Append(GetTurns().ToString());
            builder.Append(App.StringTable.GetString400());
            builder.Append(GetMulligans().ToString());
            builder.Append(App.StringTable.GetString401());
            builder.Append(GetRank().ToString());
            builder.Append(App.StringTable.GetString402());
            // IsDecided is derived from result; it is printed here but takes no part in equality
            // or hashing.
            builder.Append(IsDecided().ToString());
            return true;
        }
        public static bool operator !=(GameRecord left, GameRecord right)
        {
            return !(left == right);
        }
        /// <summary>
        /// Casting to object compares references: two nulls are equal, and a null left side with a
        /// non-null right side is false without calling Equals.
        /// </summary>
        public static bool operator ==(GameRecord left, GameRecord right)
        {
            return ((object)left == (object)right) || ((left is object) && left.Equals(right));
        }
        /// <summary>
        /// Each step multiplies the running total by -1521134295 and adds the next field's hash, so
        /// order matters: swapping playerOneLife 20 and playerTwoLife 5 usually gives a different
        /// hash. Equal records always hash alike because both methods use the same fields.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((
                System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 +
                System.Collections.Generic.EqualityComparer<FenteRen.Core.Entities.Enums.GameResult>.Default.GetHashCode(
                    result)) * -1521134295 +
                System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(playerOneLife)) * -1521134295 +
                System.Collections.Generic.EqualityComparer<int?>.Default.
                    GetHashCode(playerTwoLife)) * -1521134295 +
                System.Collections.Generic.EqualityComparer<string>.Default.
                    GetHashCode(notes)) * -1521134295 +
                System.Collections.Generic.EqualityComparer<int?>.Default.
                    GetHashCode(turns)) * -1521134295 +
                System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(mulligans)) *
                   -1521134295 +
                System.Collections.Generic.EqualityComparer<int?>.Default.
                    GetHashCode(rank);
        }
        /// <summary>
        /// Anything that is not a GameRecord becomes null through 'as', so the call returns false.
        /// </summary>
        public override bool Equals(object other)
        {
            return Equals(other as GameRecord);
        }
        /// <summary>
        /// Notes are compared with ordinal string equality, and null equals only null; nullable
        /// ints match when both are null or both hold the same value.
        /// </summary>
        public bool Equals(GameRecord other)
        {
            return ((object)this == (object)other) || ((other is object) && (EqualityContract == other.EqualityContract) &&
                (System.Collections.Generic.EqualityComparer<FenteRen.Core.Entities.Enums.GameResult>.Default.Equals(result,
                    other.result)) && (System.Collections.Generic.EqualityComparer<int?>.Default.Equals(playerOneLife, other.playerOneLife)) &&
                (System.Collections.Generic.EqualityComparer<int?>.Default.Equals(playerTwoLife, other.playerTwoLife)) &&
                (System.Collections.Generic.EqualityComparer<string>.Default.Equals(notes, other.notes)) &&
                (System.Collections.Generic.EqualityComparer<int?>.Default.Equals(turns, other.turns)) &&
                (System.Collections.Generic.EqualityComparer<int?>.Default.Equals(mulligans, other.mulligans)) &&
                (System.Collections.Generic.EqualityComparer<int?>.Default.Equals(rank, other.rank)));
        }
        /// <summary>
        /// Makes a new object with the same field values; the notes reference is shared, and
        /// because strings are immutable, later setter calls on either copy leave the other
        /// unchanged.
        /// </summary>
        public GameRecord Clone()
        {
            return new GameRecord(this);
        }
        private GameRecord(GameRecord original)
        {
            result = original.result;
            playerOneLife = original.playerOneLife;
            playerTwoLife = original.playerTwoLife;
            notes = original.notes;
            turns = original.turns;
            mulligans = original.mulligans;
            rank = original.rank;
        }
        /// <summary>
        /// Outputs follow the constructor's parameter order, so a positional deconstruction such as
        /// var (r, a, b, n, t, m, k) = record lines up with construction.
        /// </summary>
        public void Deconstruct(out FenteRen.Core.Entities.Enums.GameResult result, out int? playerOneLife, out int? playerTwoLife, out string notes,
            out int? turns, out int? mulligans, out int? rank)
        {
            result = GetResult();
            playerOneLife = GetPlayerOneLife();
            playerTwoLife = GetPlayerTwoLife();
            notes = GetNotes();
            turns = GetTurns();
            mulligans = GetMulligans();
            rank = GetRank();
        }
    }
}
