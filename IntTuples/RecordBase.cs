/*
 * Defines stateless record types that derive from one abstract base whose equality and hash depend
 * only on the type reported by ConcreteType. As a result, any two instances of the same sealed
 * subclass are equal, and instances of different subclasses are not. Each subclass overrides
 * ConcreteType with its own type and renders itself by appending the results of two
 * Resources.IdGenerator calls and a closing brace. Each clones itself through a private copy
 * constructor that chains to the base. Equality calls pass through a fixed path: the typed
 * overload, then the object overload with its as cast, then the base comparison of ConcreteType,
 * which GetHashCode also hashes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IntTuples {
    /// <summary>
    /// Has no fields, so every AlphaRecord equals every other AlphaRecord. It sits in the IntTuples
    /// namespace while the other subclasses sit in Records, which has no effect on how they
    /// compare.
    /// </summary>
    public sealed class AlphaRecord : Abstractions.RecordBase, IEquatable<AlphaRecord> {
        /// <summary>
        /// This is the value that both RecordBase.Equals and RecordBase.GetHashCode read, so it
        /// alone decides which instances count as equal to an AlphaRecord.
        /// </summary>
        protected override Type ConcreteType => typeof(AlphaRecord);

        /// <summary>
        /// Replaces the base rendering entirely, so RecordBase.ToString and its ztc() call are
        /// never reached for this class. The output is the aasz() result, then the wan() result,
        /// then a closing brace.
        /// </summary>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            builder.Append(Resources.IdGenerator.aasz());
            builder.Append(Resources.IdGenerator.wan());
            // The override below defers to RecordBase, which returns false, so no space is added
            // and the brace follows the wan() text directly.
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Adds nothing to the base decision. The builder is handed in so an override could inspect
        /// the text built so far, but the base implementation ignores it.
        /// </summary>
        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(AlphaRecord? left,    AlphaRecord? right) {
            return !(left == right);
        }

        /// <summary>
        /// ReferenceEquals covers both the same instance and the both-null case, and a null left
        /// with a non-null right yields false without calling a method on null. Otherwise the typed
        /// Equals(AlphaRecord) runs. For example, new AlphaRecord() == new AlphaRecord() is true:
        /// the references differ, but both report typeof(AlphaRecord).
        /// </summary>
        public static bool operator ==(AlphaRecord? left,    AlphaRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        /// <summary>
        /// Delegates to the base, which hashes the Type from ConcreteType, so every AlphaRecord
        /// gets the same hash code, as equality requires.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Any object that is not an AlphaRecord, including an instance of another RecordBase
        /// subclass, becomes null through the as cast and so compares false.
        /// </summary>
        public override bool Equals(object? obj) {
            return Equals(obj as AlphaRecord);
        }

        /// <summary>
        /// Reached when a caller holds this record typed as RecordBase, for example through the
        /// base == operator. Casting to object sends the call back through Equals(object) and its
        /// type test, so passing a BetaRecord here yields false.
        /// </summary>
        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        /// <summary>
        /// The base call is non-virtual and binds to RecordBase.Equals(RecordBase), which compares
        /// ConcreteType. It does not re-enter the sealed override above, so the chain ends here
        /// instead of looping. A null other gives false in that base method.
        /// </summary>
        public bool Equals(AlphaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        /// <summary>
        /// The covariant override returns AlphaRecord rather than RecordBase. The copy is a new
        /// instance, so ReferenceEquals with the source is false, yet it equals the source and has
        /// the same hash code.
        /// </summary>
        public override AlphaRecord Clone() => new AlphaRecord(this);
        /// <summary>
        /// Private, so copies come only from Clone. It chains to the base copy constructor because
        /// there is no state of its own to copy.
        /// </summary>
        private AlphaRecord(AlphaRecord? original)
            : base(original) {
        }
        /// <summary>
        /// Public parameterless construction is how callers get fresh instances, and all of them
        /// are interchangeable under Equals.
        /// </summary>
        public AlphaRecord() {}
    }
}
namespace Records {
    /// <summary>
    /// Same shape as AlphaRecord but in the Records namespace. Its ConcreteType and the first
    /// generator call in ToString are what set it apart in code.
    /// </summary>
    public sealed class BetaRecord : Abstractions.RecordBase, IEquatable<BetaRecord> {
        protected override Type ConcreteType => typeof(BetaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aatj() replaces Alpha's aasz() as the leading call; the wan() call and the closing
            // brace that follow match every other record here.
            builder.Append(Resources.IdGenerator.aatj());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(BetaRecord? left,    BetaRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(BetaRecord? left,    BetaRecord? right) {
            // Comparing a BetaRecord with a GammaRecord directly cannot use this operator, since
            // it accepts only BetaRecord operands. That comparison binds to RecordBase's operator
            // instead and returns false through the virtual Equals path.
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as BetaRecord);
        }

        /// <summary>
        /// Trace for a GammaRecord g: Equals((RecordBase)g) casts g to object, Equals(object) turns
        /// g into null with the as BetaRecord cast, and Equals(BetaRecord) with null returns false.
        /// </summary>
        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(BetaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        /// <summary>
        /// Clone keeps the static type BetaRecord, so callers need no cast to use the copy as a
        /// BetaRecord.
        /// </summary>
        public override BetaRecord Clone() => new BetaRecord(this);
        private BetaRecord(BetaRecord? original)
            : base(original) {
        }
        public BetaRecord() {}
    }
    /// <summary>
    /// Another field-less record, equal to any other GammaRecord and to nothing else.
    /// </summary>
    public sealed class GammaRecord : Abstractions.RecordBase, IEquatable<GammaRecord> {
        protected override Type ConcreteType => typeof(GammaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aatl() supplies the leading text; the rest of the rendering follows the common
            // three-step pattern.
            builder.Append(Resources.IdGenerator.aatl());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(GammaRecord? left,    GammaRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(GammaRecord? left,    GammaRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        /// <summary>
        /// Every GammaRecord hashes to the hash of typeof(GammaRecord), and all of them are equal,
        /// so a HashSet&lt;GammaRecord&gt; keeps at most one of them.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as GammaRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(GammaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        /// <summary>
        /// Yields a distinct object that still satisfies == with the original.
        /// </summary>
        public override GammaRecord Clone() => new GammaRecord(this);
        private GammaRecord(GammaRecord? original)
            : base(original) {
        }
        public GammaRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(DeltaRecord).
    /// </summary>
    public sealed class DeltaRecord : Abstractions.RecordBase, IEquatable<DeltaRecord> {
        protected override Type ConcreteType => typeof(DeltaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aatp() is the only call that differs from the neighbouring records' ToString bodies.
            builder.Append(Resources.IdGenerator.aatp());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(DeltaRecord? left,    DeltaRecord? right) {
            return !(left == right);
        }

        /// <summary>
        /// A null right with a non-null left reaches Equals(DeltaRecord) with null, which returns
        /// false through the base null check.
        /// </summary>
        public static bool operator ==(DeltaRecord? left,    DeltaRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as DeltaRecord);
        }

        /// <summary>
        /// Sealed so the type test in Equals(object) stays the single route for comparisons made
        /// through the base type.
        /// </summary>
        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(DeltaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        /// <summary>
        /// The copy and the source share ConcreteType, so they compare equal and hash alike.
        /// </summary>
        public override DeltaRecord Clone() => new DeltaRecord(this);
        private DeltaRecord(DeltaRecord? original)
            : base(original) {
        }
        public DeltaRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(EpsilonRecord).
    /// </summary>
    public sealed class EpsilonRecord : Abstractions.RecordBase, IEquatable<EpsilonRecord> {
        protected override Type ConcreteType => typeof(EpsilonRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // Leading text comes from aatq(), followed by the shared wan() result.
            builder.Append(Resources.IdGenerator.aatq());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(EpsilonRecord? left,    EpsilonRecord? right) {
            return !(left == right);
        }

        /// <summary>
        /// For two null operands ReferenceEquals returns true, so null == null holds without any
        /// Equals call.
        /// </summary>
        public static bool operator ==(EpsilonRecord? left,    EpsilonRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as EpsilonRecord);
        }

        /// <summary>
        /// Routing through object means the cross-type check happens in one place, the as cast in
        /// Equals(object).
        /// </summary>
        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(EpsilonRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        /// <summary>
        /// The copy is made by the private constructor below, so no outside code builds copies
        /// directly.
        /// </summary>
        public override EpsilonRecord Clone() => new EpsilonRecord(this);
        private EpsilonRecord(EpsilonRecord? original)
            : base(original) {
        }
        public EpsilonRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(ZetaRecord).
    /// </summary>
    public sealed class ZetaRecord : Abstractions.RecordBase, IEquatable<ZetaRecord> {
        protected override Type ConcreteType => typeof(ZetaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aatr() supplies the leading part of the rendered text.
            builder.Append(Resources.IdGenerator.aatr());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(ZetaRecord? left,    ZetaRecord? right) {
            return !(left == right);
        }

        /// <summary>
        /// Same null-first ordering as the other records: the reference test runs before any member
        /// access on left.
        /// </summary>
        public static bool operator ==(ZetaRecord? left,    ZetaRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as ZetaRecord);
        }

        /// <summary>
        /// Example: a ZetaRecord compared with an EtaRecord typed as RecordBase ends in
        /// Equals(ZetaRecord) with null, and the result is false.
        /// </summary>
        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(ZetaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        public override ZetaRecord Clone() => new ZetaRecord(this);
        private ZetaRecord(ZetaRecord? original)
            : base(original) {
        }
        public ZetaRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(EtaRecord).
    /// </summary>
    public sealed class EtaRecord : Abstractions.RecordBase, IEquatable<EtaRecord> {
        protected override Type ConcreteType => typeof(EtaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aats() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aats());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(EtaRecord? left,    EtaRecord? right) {
            return !(left == right);
        }

        /// <summary>
        /// Two distinct EtaRecord instances are equal here because the typed Equals reduces to
        /// comparing typeof(EtaRecord) with itself.
        /// </summary>
        public static bool operator ==(EtaRecord? left,    EtaRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as EtaRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        /// <summary>
        /// A non-null EtaRecord always passes the base check, since both sides report the same
        /// ConcreteType.
        /// </summary>
        public bool Equals(EtaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        public override EtaRecord Clone() => new EtaRecord(this);
        private EtaRecord(EtaRecord? original)
            : base(original) {
        }
        public EtaRecord() {}
    }
}
namespace Abstractions {
    /// <summary>
    /// Abstract root whose only notion of identity is the type from ConcreteType. Clone is
    /// abstract, so every concrete subclass has to supply its own copy.
    /// </summary>
    public abstract class RecordBase : IEquatable<RecordBase> {
        /// <summary>
        /// Subclasses narrow this return type to themselves through covariant overrides.
        /// </summary>
        public abstract RecordBase Clone();
    /// <summary>
    /// Every subclass must override this with its own type. Two subclasses that leave it alone both
    /// report RecordBase, and then compare equal and hash alike.
    /// </summary>
    protected virtual Type ConcreteType => typeof(RecordBase);

        /// <summary>
        /// Used only by subclasses that do not override ToString, and each subclass shown replaces
        /// it. It follows the same pattern, with ztc() as the leading call.
        /// </summary>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            builder.Append(Resources.IdGenerator.ztc());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// The base answer is false, so with the shown overrides no ToString inserts a space before
        /// the closing brace.
        /// </summary>
        protected virtual bool ShouldAppendSpace(StringBuilder builder) {
            return false;
        }

        public static bool operator !=(RecordBase? left,    RecordBase? right) {
            return !(left == right);
        }

        /// <summary>
        /// With both operands typed as RecordBase, null handling works as in the subclass
        /// operators. Then left.Equals(right) dispatches virtually to the left operand's sealed
        /// Equals(RecordBase), so mixed subclasses compare false.
        /// </summary>
        public static bool operator ==(RecordBase? left,    RecordBase? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        /// <summary>
        /// Depends only on ConcreteType, the same value Equals compares, so equal records always
        /// share a hash code.
        /// </summary>
        public override int GetHashCode() {
            return EqualityComparer<Type>.Default.GetHashCode(ConcreteType);
        }

        /// <summary>
        /// The as cast sends null and any object that is not a RecordBase to the typed overload as
        /// null, which returns false.
        /// </summary>
        public override bool Equals(object? obj) {
            return Equals(obj as RecordBase);
        }

        /// <summary>
        /// Compares types as reported by the virtual ConcreteType, so equality follows whatever
        /// each subclass returns there. A null other is rejected before other.ConcreteType is read.
        /// Example: AlphaRecord against AlphaRecord evaluates typeof(AlphaRecord) ==
        /// typeof(AlphaRecord), which is true.
        /// </summary>
        public virtual bool Equals(RecordBase? other)
            => object.ReferenceEquals(this, other)
                   || (!(other is null)
                       && ConcreteType == other.ConcreteType);

        /// <summary>
    /// Copy constructor.
    /// </summary>
    protected RecordBase(RecordBase? original) {
        }

    /// <summary>
    /// The copy constructor above has an empty body because RecordBase holds no state. Subclass
    /// copies chain through it only for the call's sake.
    /// </summary>
    protected RecordBase() {}
    }
}
namespace Records {
    /// <summary>
    /// Field-less record identified only by typeof(ThetaRecord).
    /// </summary>
    public sealed class ThetaRecord : Abstractions.RecordBase, IEquatable<ThetaRecord> {
        protected override Type ConcreteType => typeof(ThetaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aauc() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aauc());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(ThetaRecord? left,    ThetaRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(ThetaRecord? left,    ThetaRecord? right) {
            // Cross-type comparisons fall to RecordBase's operator, while ThetaRecord pairs use
            // this one and are true whenever both are non-null.
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as ThetaRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            // Sends base-typed comparisons through the as ThetaRecord cast in Equals(object).
            return Equals((object?)other);
        }

        public bool Equals(ThetaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        /// <summary>
        /// The returned copy compares equal to this instance and has the same hash code.
        /// </summary>
        public override ThetaRecord Clone() => new ThetaRecord(this);
        private ThetaRecord(ThetaRecord? original)
            : base(original) {
        }
        public ThetaRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(IotaRecord).
    /// </summary>
    public sealed class IotaRecord : Abstractions.RecordBase, IEquatable<IotaRecord> {
        protected override Type ConcreteType => typeof(IotaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aaud() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aaud());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(IotaRecord? left,    IotaRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(IotaRecord? left,    IotaRecord? right) {
            // Both-null is true and one-null is false; any two non-null IotaRecord instances are
            // equal.
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as IotaRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(IotaRecord? other) {
            // The non-virtual base call ends the equality chain; a virtual call through RecordBase
            // here would lead back into the sealed override and loop.
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        public override IotaRecord Clone() => new IotaRecord(this);
        private IotaRecord(IotaRecord? original)
            : base(original) {
        }
        public IotaRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(KappaRecord).
    /// </summary>
    public sealed class KappaRecord : Abstractions.RecordBase, IEquatable<KappaRecord> {
        protected override Type ConcreteType => typeof(KappaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aauf() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aauf());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(KappaRecord? left,    KappaRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(KappaRecord? left,    KappaRecord? right) {
            // Reduces to the typed Equals, which for two non-null KappaRecord instances is always
            // true.
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as KappaRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(KappaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        public override KappaRecord Clone() => new KappaRecord(this);
        private KappaRecord(KappaRecord? original)
            : base(original) {
        }
        public KappaRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(LambdaRecord).
    /// </summary>
    public sealed class LambdaRecord : Abstractions.RecordBase, IEquatable<LambdaRecord> {
        protected override Type ConcreteType => typeof(LambdaRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aauh() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aauh());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(LambdaRecord? left,    LambdaRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(LambdaRecord? left,    LambdaRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            // A shared per-type hash means LambdaRecord keys all land in one dictionary slot and
            // are treated as the same key.
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as LambdaRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(LambdaRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        public override LambdaRecord Clone() => new LambdaRecord(this);
        private LambdaRecord(LambdaRecord? original)
            : base(original) {
        }
        public LambdaRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(MuRecord).
    /// </summary>
    public sealed class MuRecord : Abstractions.RecordBase, IEquatable<MuRecord> {
        protected override Type ConcreteType => typeof(MuRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aauq() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aauq());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(MuRecord? left,    MuRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(MuRecord? left,    MuRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            // Null and non-MuRecord objects both become null through the cast and return false.
            return Equals(obj as MuRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(MuRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        public override MuRecord Clone() => new MuRecord(this);
        private MuRecord(MuRecord? original)
            : base(original) {
        }
        public MuRecord() {}
    }
    /// <summary>
    /// Field-less record identified only by typeof(NuRecord).
    /// </summary>
    public sealed class NuRecord : Abstractions.RecordBase, IEquatable<NuRecord> {
        protected override Type ConcreteType => typeof(NuRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aaur() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aaur());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(NuRecord? left,    NuRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(NuRecord? left,    NuRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as NuRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(NuRecord? other) {
            // Returns true for any non-null NuRecord, because the base check compares
            // typeof(NuRecord) with itself.
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        public override NuRecord Clone() => new NuRecord(this);
        private NuRecord(NuRecord? original)
            : base(original) {
        }
        public NuRecord() {}
    }

    /// <summary>
    /// Field-less record identified only by typeof(XiRecord).
    /// </summary>
    public sealed class XiRecord : Abstractions.RecordBase, IEquatable<XiRecord> {
        protected override Type ConcreteType => typeof(XiRecord);

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // aave() supplies the leading text for this type.
            builder.Append(Resources.IdGenerator.aave());
            builder.Append(Resources.IdGenerator.wan());
            if (ShouldAppendSpace(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        protected override bool ShouldAppendSpace(StringBuilder builder) {
            return base.ShouldAppendSpace(builder);
        }

        public static bool operator !=(XiRecord? left,    XiRecord? right) {
            return !(left == right);
        }

        public static bool operator ==(XiRecord? left,    XiRecord? right) {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj) {
            return Equals(obj as XiRecord);
        }

        public sealed override bool Equals(Abstractions.RecordBase? other)        {
            return Equals((object?)other);
        }

        public bool Equals(XiRecord? other) {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        /// <summary>
        /// Produces a new XiRecord through the private constructor, and the result is equal to this
        /// one.
        /// </summary>
        public override XiRecord Clone() => new XiRecord(this);
        private XiRecord(XiRecord? original)
            : base(original) {
        }
        /// <summary>
        /// Fresh instances made here are equal to every other XiRecord and to any clone of one.
        /// </summary>
        public XiRecord() {}
    }
}
