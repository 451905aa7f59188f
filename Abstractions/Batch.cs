/*
 * Holds one batch record of nine mutable values, each read and written through a Get/Set (or
 * Is/Set) method pair, and gives it value semantics. Equals, GetHashCode and the == and !=
 * operators all compare the same nine fields plus the fixed type contract, so two separate
 * instances with equal field values count as the same batch. ToString builds brace-wrapped text
 * from captions supplied by Resources.IdGenerator. Clone and Deconstruct copy or unpack every
 * field.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Abstractions {
    public sealed class Batch : IEquatable<Batch> {
        /// <summary>
        /// Stores each argument as given, with no range check such as start against end; members
        /// keeps the caller's list reference, so later changes the caller makes to that list show
        /// through GetMembers.
        /// </summary>
        public Batch(int id, string label, int ordinal, Api.Services.AccessFlags category, System.Collections.Generic.IReadOnlyList<int> members, int start, int end, bool closed, int revision) {
            this.id = id;
            this.label = label;
            this.ordinal = ordinal;
            this.category = category;
            this.members = members;
            this.start = start;
            this.end = end;
            this.closed = closed;
            this.revision = revision;
        }
        /// <summary>
        /// Always typeof(Batch); since the class is sealed, the contract check in Equals passes for
        /// any two Batch instances and only adds a constant to the hash.
        /// </summary>
        private global::System.Type EqualityContract => typeof(global::Abstractions.Batch);
        public int GetId() { return id; }
        public void SetId(int value) { id = value; }
        public string GetLabel() { return label; }
        public void SetLabel(string value) { label = value; }
        public int GetOrdinal() { return ordinal; }
        public void SetOrdinal(int value) { ordinal = value; }
        public Api.Services.AccessFlags GetCategory() { return category; }
        public void SetCategory(Api.Services.AccessFlags value) { category = value; }
        public global::System.Collections.Generic.IReadOnlyList<int> GetMembers() { return members; }
        public void SetMembers(global::System.Collections.Generic.IReadOnlyList<int> value) { members = value; }
        public int GetStart() { return start; }
        public void SetStart(int value) { start = value; }
        public int GetEnd() { return end; }
        public void SetEnd(int value) { end = value; }
        public bool IsClosed() { return closed; }
        public void SetClosed(bool value) { closed = value; }
        public int GetRevision() { return revision; }
        public void SetRevision(int value) { revision = value; }
        /// <summary>
        /// PrintMembers always returns true, so the text always ends with a space before the
        /// closing brace.
        /// </summary>
        public override string ToString() {
            var sb = new global::System.Text.StringBuilder();
            sb.Append(Resources.IdGenerator.BatchTypeName());
            sb.Append(Resources.IdGenerator.OpenBrace());
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }
        private bool PrintMembers(System.Text.StringBuilder sb) {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // guarding against deep recursion if a printed value's ToString leads back into
            // printing.
            global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            sb.Append(Resources.IdGenerator.BatchIdCaption());
            sb.Append((GetId()).ToString());
            sb.Append(Resources.IdGenerator.BatchLabelCaption());
            sb.Append(GetLabel());
            sb.Append(Resources.IdGenerator.BatchOrdinalCaption());
            sb.Append((GetOrdinal()).ToString());
            sb.Append(Resources.IdGenerator.BatchCategoryCaption());
            sb.Append((GetCategory()).ToString());
            sb.Append(Resources.IdGenerator.BatchMembersCaption());
            // Appends the list object's own ToString() result rather than its elements one by one;
            // a null list appends nothing.
            sb.Append(GetMembers());
            sb.Append(Resources.IdGenerator.BatchStartCaption());
            sb.Append((GetStart()).ToString());
            sb.Append(Resources.IdGenerator.BatchEndCaption());
            sb.Append((GetEnd()).ToString());
            sb.Append(Resources.IdGenerator.BatchClosedCaption());
            sb.Append((IsClosed()).ToString());
            sb.Append(Resources.IdGenerator.BatchRevisionCaption());
            sb.Append((GetRevision()).ToString());
            return true;
        }
        public static bool operator !=(Batch left, Batch right) {
            return !(left == right);
        }
        public static bool operator ==(Batch left, Batch right) {
            // Two nulls, or the same object, are equal; a null left with a non-null right is
            // unequal; otherwise Equals(Batch) decides, and it handles a null right.
            return global::System.Object.ReferenceEquals(left, right) || (!global::System.Object.ReferenceEquals(left, null) && left.Equals(right));
        }
        public override int GetHashCode() {
            // Folds each field's hash in the same order as Equals: multiply the running value by
            // -1521134295, then add the next hash. With a contract hash of 1 and id 5 the first
            // step gives 1 * -1521134295 + 5 = -1521134290. Every field is settable, so a batch
            // changed while held as a dictionary key or set entry is no longer found under its old
            // hash.
            return ((((((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(id)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(label)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(ordinal)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<Api.Services.AccessFlags>.Default.GetHashCode(category)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<int>>.Default.GetHashCode(members)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(start)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(end)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(closed)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(revision);
        }
        public override bool Equals(object? obj) {
            return Equals(obj as Abstractions.Batch);
        }
        public bool Equals(Abstractions.Batch? other) {
            // members is compared with the list's own Equals, so for a List<int> or an array two
            // distinct lists holding the same numbers are unequal; label uses ordinal string
            // equality, with two nulls equal.
            return global::System.Object.ReferenceEquals(this, other) || (!global::System.Object.ReferenceEquals(other, null) && EqualityContract == other.EqualityContract && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(id, other.id) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(label, other.label) && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(ordinal, other.ordinal) && global::System.Collections.Generic.EqualityComparer<Api.Services.AccessFlags>.Default.Equals(category, other.category) && global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<int>>.Default.Equals(members, other.members) && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(start, other.start) && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(end, other.end) && global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(closed, other.closed) && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(revision, other.revision));
        }
        /// <summary>
        /// Produces a shallow copy: the new batch shares the same members list object with this
        /// one, so the two compare equal until a setter changes either.
        /// </summary>
        public Abstractions.Batch Clone() {
            return new Abstractions.Batch(this);
        }
        private Batch(Abstractions.Batch original) {
            id = original.id;
            label = original.label;
            ordinal = original.ordinal;
            category = original.category;
            members = original.members;
            start = original.start;
            end = original.end;
            closed = original.closed;
            revision = original.revision;
        }
        /// <summary>
        /// Lets callers unpack all nine values with positional syntax such as var (id, label, ...)
        /// = batch, in the same order as the constructor.
        /// </summary>
        public void Deconstruct(out int id, out string label, out int ordinal, out Api.Services.AccessFlags category, out IReadOnlyList<int> members, out int start, out int end, out bool closed, out int revision) {
            id = GetId();
            label = GetLabel();
            ordinal = GetOrdinal();
            category = GetCategory();
            members = GetMembers();
            start = GetStart();
            end = GetEnd();
            closed = IsClosed();
            revision = GetRevision();
        }
        private int id;
        private string label;
        private int ordinal;
        private Api.Services.AccessFlags category;
        private System.Collections.Generic.IReadOnlyList<int> members;
        private int start;
        private int end;
        private bool closed;
        private int revision;
    }
}
