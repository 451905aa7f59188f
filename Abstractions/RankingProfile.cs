/*
 * An immutable-by-convention value type for a ranking profile that holds 21 settings: numeric
 * limits, a title, alias and weight lookups, five snapshot lists and several flags. The public
 * constructor and the private copy constructor are the two places every field is set, and init
 * accessors can overwrite a field during object initialization. Equality, hashing, text output and
 * deconstruction all walk the same fields in the same order. Equality is value-based over the
 * fields, but the collections are compared through their own Equals rather than item by item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Resources;

namespace Abstractions
{
    /// <summary>
    /// An immutable ranking profile.
    /// </summary>
    public sealed class RankingProfile : IEquatable<RankingProfile>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RankingProfile"/> class.
        /// </summary>
        public RankingProfile(int capacity, string title, int rank, int depth, IReadOnlyDictionary<string, int> aliases, int total, int batch, IReadOnlyList<UsageSnapshot> primary, IReadOnlyList<UsageSnapshot> secondary, IReadOnlyList<UsageSnapshot> tertiary, IReadOnlyList<UsageSnapshot> fallback, IReadOnlyList<UsageSnapshot> extras, IReadOnlyDictionary<char, int> charWeights, IReadOnlyDictionary<int, int> codeWeights, bool isEnabled, bool isLocked, int priority, bool isHidden, bool isReadOnly, int weight, int revision = 0)
        {
            // Arguments are stored as given, with no null or range checks. Collection arguments
            // are kept by reference, so the profile reflects any later change a caller makes
            // through another reference to the same list or dictionary.
            _capacity = capacity;
            _title = title;
            _rank = rank;
            _depth = depth;
            _aliases = aliases;
            _total = total;
            _batch = batch;
            _primary = primary;
            _secondary = secondary;
            _tertiary = tertiary;
            _fallback = fallback;
            _extras = extras;
            _charWeights = charWeights;
            _codeWeights = codeWeights;
            _isEnabled = isEnabled;
            _isLocked = isLocked;
            _priority = priority;
            _isHidden = isHidden;
            _isReadOnly = isReadOnly;
            _weight = weight;
            _revision = revision;
        }


        /// <summary>
        /// Equals and GetHashCode both fold this Type in first, so equality also requires the same
        /// runtime type. Since the class is sealed, that value is always typeof(RankingProfile).
        /// </summary>
        private Type EqualityContract
        {
            get
            {
                return typeof(RankingProfile);
            }
        }


        /// <summary>
        /// Each field is readonly, yet its init accessor may still assign it, because init runs
        /// during object initialization. new RankingProfile(...) { Revision = 3 } first runs the
        /// constructor and then replaces _revision with 3.
        /// </summary>
        private readonly int _capacity;

        public int Capacity
        {
            get => this._capacity;
            init => this._capacity = value;
        }


        private readonly string _title;

        public string Title
        {
            get => this._title;
            init => this._title = value;
        }


        private readonly int _rank;

        public int Rank
        {
            get => this._rank;
            init => this._rank = value;
        }


        private readonly int _depth;

        public int Depth
        {
            get => this._depth;
            init => this._depth = value;
        }


        /// <summary>
        /// Held by reference, not copied. Equality and hashing use the dictionary object's own
        /// Equals and GetHashCode; for a plain Dictionary that means two separately built
        /// dictionaries with identical entries are not equal.
        /// </summary>
        private readonly IReadOnlyDictionary<string, int> _aliases;

        public IReadOnlyDictionary<string, int> Aliases
        {
            get => this._aliases;
            init => this._aliases = value;
        }


        private readonly int _total;

        public int Total
        {
            get => this._total;
            init => this._total = value;
        }


        private readonly int _batch;

        public int Batch
        {
            get => this._batch;
            init => this._batch = value;
        }


        /// <summary>
        /// The five snapshot lists follow the same reference rule as the dictionaries. Two profiles
        /// built from equal-looking but distinct List instances compare unequal, and their hash
        /// codes usually differ.
        /// </summary>
        private readonly IReadOnlyList<UsageSnapshot> _primary;

        public IReadOnlyList<UsageSnapshot> Primary
        {
            get => this._primary;
            init => this._primary = value;
        }


        private readonly IReadOnlyList<UsageSnapshot> _secondary;

        public IReadOnlyList<UsageSnapshot> Secondary
        {
            get => this._secondary;
            init => this._secondary = value;
        }


        private readonly IReadOnlyList<UsageSnapshot> _tertiary;

        public IReadOnlyList<UsageSnapshot> Tertiary
        {
            get => this._tertiary;
            init => this._tertiary = value;
        }


        private readonly IReadOnlyList<UsageSnapshot> _fallback;

        public IReadOnlyList<UsageSnapshot> Fallback
        {
            get => this._fallback;
            init => this._fallback = value;
        }


        private readonly IReadOnlyList<UsageSnapshot> _extras;

        public IReadOnlyList<UsageSnapshot> Extras
        {
            get => this._extras;
            init => this._extras = value;
        }


        private readonly IReadOnlyDictionary<char, int> _charWeights;

        public IReadOnlyDictionary<char, int> CharWeights
        {
            get => this._charWeights;
            init => this._charWeights = value;
        }


        private readonly IReadOnlyDictionary<int, int> _codeWeights;

        public IReadOnlyDictionary<int, int> CodeWeights
        {
            get => this._codeWeights;
            init => this._codeWeights = value;
        }


        private readonly bool _isEnabled;

        public bool IsEnabled
        {
            get => this._isEnabled;
            init => this._isEnabled = value;
        }


        private readonly bool _isLocked;

        public bool IsLocked
        {
            get => this._isLocked;
            init => this._isLocked = value;
        }


        private readonly int _priority;

        public int Priority
        {
            get => this._priority;
            init => this._priority = value;
        }


        private readonly bool _isHidden;

        public bool IsHidden
        {
            get => this._isHidden;
            init => this._isHidden = value;
        }


        private readonly bool _isReadOnly;

        public bool IsReadOnly
        {
            get => this._isReadOnly;
            init => this._isReadOnly = value;
        }


        private readonly int _weight;

        public int Weight
        {
            get => this._weight;
            init => this._weight = value;
        }


        /// <summary>
        /// Revision is the only constructor parameter with a default, so callers that omit it get
        /// 0.
        /// </summary>
        private readonly int _revision;

        public int Revision
        {
            get => this._revision;
            init => this._revision = value;
        }


        /// <summary>
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            // The text is two IdGenerator strings, then the member list, then a closing brace.
            // Null members add nothing, because StringBuilder.Append with a null string or object
            // appends nothing.
            var sb = new System.Text.StringBuilder();
            sb.Append(IdGenerator.aaeu());
            sb.Append(IdGenerator.wan());
            // PrintMembers always returns true, so the space before the closing brace is always
            // written.
            if (this.PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }


        /// <summary>
        /// Appends each member as a prefix string from IdGenerator followed by the member's value.
        /// The order matches the constructor parameters, so when adding a field a maintainer has to
        /// extend this list as well as Equals, GetHashCode, Deconstruct and both constructors.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            // This throws InsufficientExecutionStackException when the stack is nearly exhausted.
            // Formatting nested objects via ToString can recurse deeply, and this turns that into
            // a catchable exception instead of a process-ending stack overflow.
            RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append(IdGenerator.woo());
            builder.Append(this.Capacity.ToString());

            builder.Append(IdGenerator.wje());
            builder.Append(this.Title);

            builder.Append(IdGenerator.aabl());
            builder.Append(this.Rank.ToString());

            builder.Append(IdGenerator.aabm());
            builder.Append(this.Depth.ToString());

            builder.Append(IdGenerator.aabn());
            // The dictionaries and lists go through Append(object), which calls their ToString.
            // For the standard collection types that prints the type name, not the contents.
            builder.Append(this.Aliases);

            builder.Append(IdGenerator.aaev());
            builder.Append(this.Total.ToString());

            builder.Append(IdGenerator.aaew());
            builder.Append(this.Batch.ToString());

            builder.Append(IdGenerator.aabh());
            builder.Append(this.Primary);

            builder.Append(IdGenerator.aabg());
            builder.Append(this.Secondary);

            builder.Append(IdGenerator.aabi());
            builder.Append(this.Tertiary);

            builder.Append(IdGenerator.aabj());
            builder.Append(this.Fallback);

            builder.Append(IdGenerator.aabk());
            builder.Append(this.Extras);

            builder.Append(IdGenerator.aaex());
            builder.Append(this.CharWeights);

            builder.Append(IdGenerator.aabp());
            builder.Append(this.CodeWeights);

            builder.Append(IdGenerator.aabr());
            // bool.ToString yields "True" or "False", capitalized.
            builder.Append(this.IsEnabled.ToString());

            builder.Append(IdGenerator.aabs());
            builder.Append(this.IsLocked.ToString());

            builder.Append(IdGenerator.aabt());
            builder.Append(this.Priority.ToString());

            builder.Append(IdGenerator.aabu());
            builder.Append(this.IsHidden.ToString());

            builder.Append(IdGenerator.aabv());
            builder.Append(this.IsReadOnly.ToString());

            builder.Append(IdGenerator.aaey());
            builder.Append(this.Weight.ToString());

            builder.Append(IdGenerator.aabw());
            builder.Append(this.Revision.ToString());

            // There is no failure path; the return value only tells ToString that members were
            // written, so it adds the separating space.
            return true;
        }


        /// <summary>
        /// Determines whether the specified instances are considered not equal.
        /// </summary>
        /// <returns> Returns <c>true</c> if the instances are considered not equal, otherwise <c>false</c> </returns>
        public static bool operator !=(RankingProfile left, RankingProfile right)
        {
            // Defined through == so that the two operators can never disagree, including for null
            // operands.
            return !(left == right);
        }


        /// <summary>
        /// Determines whether the specified instances are considered equal.
        /// </summary>
        /// <returns> Returns <c>true</c> if the instances are considered equal, otherwise <c>false</c> </returns>
        public static bool operator ==(RankingProfile left, RankingProfile right)
        {
            // The reference check handles both operands being the same object or both null. If
            // only left is null, the null test stops Equals from being called on it. Example: null
            // == null is true, null == p is false, and p == null reaches Equals(null), which
            // returns false.
            return ReferenceEquals(left, right) || (left is not null && left.Equals(right));
        }


        /// <summary>
        /// Returns the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is a chained multiply-and-add with the constant -1521134295, folding the
            // fields in the same order Equals compares them. In the default unchecked context the
            // products wrap on overflow instead of throwing. Int fields hash to their own value
            // and bools to 1 or 0, so two profiles differing only in Revision 0 versus 1 get
            // hashes exactly 1 apart. Null members hash to 0 through EqualityComparer.Default.
            return ((((((((((((((((((((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._capacity)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this._title)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._rank)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._depth)) * -1521134295 + EqualityComparer<IReadOnlyDictionary<string, int>>.Default.GetHashCode(this._aliases)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._total)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._batch)) * -1521134295 + EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.GetHashCode(this._primary)) * -1521134295 + EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.GetHashCode(this._secondary)) * -1521134295 + EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.GetHashCode(this._tertiary)) * -1521134295 + EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.GetHashCode(this._fallback)) * -1521134295 + EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.GetHashCode(this._extras)) * -1521134295 + EqualityComparer<IReadOnlyDictionary<char, int>>.Default.GetHashCode(this._charWeights)) * -1521134295 + EqualityComparer<IReadOnlyDictionary<int, int>>.Default.GetHashCode(this._codeWeights)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(this._isEnabled)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(this._isLocked)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._priority)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(this._isHidden)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(this._isReadOnly)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._weight)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._revision);
        }

        /// <summary>
        /// Determines whether the specified instance is considered equal to this instance.
        /// </summary>
        /// <returns> Returns <c>true</c> if the instances are considered equal, otherwise <c>false</c> </returns>
        public override bool Equals(object obj)
        {
            // The as cast turns any non-RankingProfile argument, and null, into null, which the
            // typed overload reports as not equal.
            return this.Equals(obj as RankingProfile);
        }


        /// <summary>
        /// Determines whether the specified instance is considered equal to this instance.
        /// </summary>
        /// <returns> Returns <c>true</c> if the instances are considered equal, otherwise <c>false</c> </returns>
        public bool Equals(RankingProfile other)
        {
            // This keeps the hash contract: it compares the same fields as GetHashCode, with
            // matching comparers, so equal profiles always hash alike. It short-circuits on the
            // first differing field, and same-reference instances return true without any field
            // checks.
            return ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(this._capacity, other._capacity) && EqualityComparer<string>.Default.Equals(this._title, other._title) && EqualityComparer<int>.Default.Equals(this._rank, other._rank) && EqualityComparer<int>.Default.Equals(this._depth, other._depth) && EqualityComparer<IReadOnlyDictionary<string, int>>.Default.Equals(this._aliases, other._aliases) && EqualityComparer<int>.Default.Equals(this._total, other._total) && EqualityComparer<int>.Default.Equals(this._batch, other._batch) && EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.Equals(this._primary, other._primary) && EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.Equals(this._secondary, other._secondary) && EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.Equals(this._tertiary, other._tertiary) && EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.Equals(this._fallback, other._fallback) && EqualityComparer<IReadOnlyList<UsageSnapshot>>.Default.Equals(this._extras, other._extras) && EqualityComparer<IReadOnlyDictionary<char, int>>.Default.Equals(this._charWeights, other._charWeights) && EqualityComparer<IReadOnlyDictionary<int, int>>.Default.Equals(this._codeWeights, other._codeWeights) && EqualityComparer<bool>.Default.Equals(this._isEnabled, other._isEnabled) && EqualityComparer<bool>.Default.Equals(this._isLocked, other._isLocked) && EqualityComparer<int>.Default.Equals(this._priority, other._priority) && EqualityComparer<bool>.Default.Equals(this._isHidden, other._isHidden) && EqualityComparer<bool>.Default.Equals(this._isReadOnly, other._isReadOnly) && EqualityComparer<int>.Default.Equals(this._weight, other._weight) && EqualityComparer<int>.Default.Equals(this._revision, other._revision));
        }


        /// <summary>
        /// Returns a clone of this instance.
        /// </summary>
        public RankingProfile Clone()
        {
            // The clone is shallow. Its collection members are the same objects as the original's,
            // so mutating a list through the original's reference shows up in the clone too.
            return new RankingProfile(this);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="RankingProfile"/> class.
        /// </summary>
        private RankingProfile(RankingProfile original)
        {
            // Copies the backing fields directly rather than the properties. The result equals the
            // original under Equals and has the same hash code.
            this._capacity = original._capacity;
            this._title = original._title;
            this._rank = original._rank;
            this._depth = original._depth;
            this._aliases = original._aliases;
            this._total = original._total;
            this._batch = original._batch;
            this._primary = original._primary;
            this._secondary = original._secondary;
            this._tertiary = original._tertiary;
            this._fallback = original._fallback;
            this._extras = original._extras;
            this._charWeights = original._charWeights;
            this._codeWeights = original._codeWeights;
            this._isEnabled = original._isEnabled;
            this._isLocked = original._isLocked;
            this._priority = original._priority;
            this._isHidden = original._isHidden;
            this._isReadOnly = original._isReadOnly;
            this._weight = original._weight;
            this._revision = original._revision;
        }


        /// <summary>
        /// Deconstructs the instance.
        /// </summary>
        public void Deconstruct(out int capacity, out string title, out int rank, out int depth, out IReadOnlyDictionary<string, int> aliases, out int total, out int batch, out IReadOnlyList<UsageSnapshot> primary, out IReadOnlyList<UsageSnapshot> secondary, out IReadOnlyList<UsageSnapshot> tertiary, out IReadOnlyList<UsageSnapshot> fallback, out IReadOnlyList<UsageSnapshot> extras, out IReadOnlyDictionary<char, int> charWeights, out IReadOnlyDictionary<int, int> codeWeights, out bool isEnabled, out bool isLocked, out int priority, out bool isHidden, out bool isReadOnly, out int weight, out int revision)
        {
            // The out parameters follow the public constructor's order, so var (capacity, title,
            // ...) = profile with 21 targets unpacks the members in that order. Deconstructing and
            // then calling the constructor with those values gives an equal profile.
            capacity = this.Capacity;
            title = this.Title;
            rank = this.Rank;
            depth = this.Depth;
            aliases = this.Aliases;
            total = this.Total;
            batch = this.Batch;
            primary = this.Primary;
            secondary = this.Secondary;
            tertiary = this.Tertiary;
            fallback = this.Fallback;
            extras = this.Extras;
            charWeights = this.CharWeights;
            codeWeights = this.CodeWeights;
            isEnabled = this.IsEnabled;
            isLocked = this.IsLocked;
            priority = this.Priority;
            isHidden = this.IsHidden;
            isReadOnly = this.IsReadOnly;
            weight = this.Weight;
            revision = this.Revision;
        }
    }
}
