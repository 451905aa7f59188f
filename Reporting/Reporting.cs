/*
 * Four sealed classes hold reporting data: a log filter, a card set definition, a team audit entry
 * and a platform usage sample. Each stores its values in private fields filled by a public
 * constructor and exposes them through Get/Set method pairs; two values are exposed only through
 * init properties. Equality, hashing, text output, cloning and deconstruction are all built from
 * the same field list. Equality and hashing read every field, so two instances match only when all
 * fields agree, and any setter call changes the result of both. ToString wraps the output of a
 * private PrintMembers step between resource-provided prefix pieces and a closing brace.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FenteRen.Core.Entities.Enums;

#nullable enable

namespace Reporting
{
    /// <summary>
    /// Holds a severity, owner and type names, a major and minor version pair, a label and a list
    /// of member names. Every value except MemberNames can be replaced after construction through
    /// setter methods.
    /// </summary>
    public sealed class ReportFilter : System.IEquatable<ReportFilter>
    {
        private LogSeverity kind;
        private string ownerName;
        private string typeName;
        private int majorVersion;
        private int minorVersion;
        private string label;
        /// <summary>
        /// Stored as the caller's reference with no copy taken, so later changes the caller makes
        /// to a mutable list behind this interface show through here.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<string> memberNames;

        /// <summary>
        /// Only Kind is required. Omitted strings and the member list stay null and both versions
        /// default to 0, so new ReportFilter(LogSeverity.Critical) equals Default while Default is
        /// unchanged.
        /// </summary>
        public ReportFilter(LogSeverity Kind, string? OwnerName = null, string? TypeName = null, int MajorVersion = 0, int MinorVersion = 0, string? Label = null, System.Collections.Generic.IReadOnlyList<string> MemberNames = null)
        {
            kind = Kind;
            ownerName = OwnerName;
            typeName = TypeName;
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;
            label = Label;
            memberNames = MemberNames;
        }

        /// <summary>
        /// Fixed to this class's type. Because the class is sealed, the contract check in Equals
        /// passes for any non-null ReportFilter, and the type's hash seeds GetHashCode.
        /// </summary>
        private System.Type EqualityContract => typeof(ReportFilter);

        public LogSeverity GetKind()
        {
            return kind;
        }

        public void SetKind(LogSeverity value)
        {
            kind = value;
        }

        public string GetOwnerName()
        {
            return ownerName;
        }

        /// <summary>
        /// Accepts null. A null owner compares equal only to another null owner and hashes as 0
        /// through the default string comparer.
        /// </summary>
        public void SetOwnerName(string? value)
        {
            ownerName = value;
        }

        public string GetTypeName()
        {
            return typeName;
        }

        public void SetTypeName(string? value)
        {
            typeName = value;
        }

        public int GetMajorVersion()
        {
            return majorVersion;
        }

        public void SetMajorVersion(int value)
        {
            majorVersion = value;
        }

        public int GetMinorVersion()
        {
            return minorVersion;
        }

        public void SetMinorVersion(int value)
        {
            minorVersion = value;
        }

        public string GetLabel()
        {
            return label;
        }

        public void SetLabel(string? value)
        {
            label = value;
        }

        /// <summary>
        /// Unlike the other values, this has no setter method. The init accessor lets it be given
        /// only during creation, for example in an object initializer.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<string> MemberNames
        {
            get
            {
                return memberNames;
            }
            init
            {
                memberNames = value;
            }
        }

        /// <summary>
        /// Writes two prefix pieces, then the member text, then a space and '}'. PrintMembers
        /// always returns true, so the space is always written.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(Resources.IdGenerator.xdl());
            builder.Append(Resources.IdGenerator.wan());
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Writes each value after its own resource-provided separator, in constructor order. Enum
        /// and int values go through their ToString.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted, so
            // deeply nested ToString calls fail with that exception instead of a stack overflow.
            global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(Resources.IdGenerator.xdm());
            builder.Append(GetKind().ToString());
            builder.Append(Resources.IdGenerator.xdn());
            // A null string appends nothing, so a missing owner leaves an empty
            // slot after its label.
            builder.Append(GetOwnerName());
            builder.Append(Resources.IdGenerator.xbs());
            builder.Append(GetTypeName());
            builder.Append(Resources.IdGenerator.xbt());
            builder.Append(GetMajorVersion().ToString());
            builder.Append(Resources.IdGenerator.xbu());
            builder.Append(GetMinorVersion().ToString());
            builder.Append(Resources.IdGenerator.xdo());
            builder.Append(GetLabel());
            builder.Append(Resources.IdGenerator.xdp());
            // Append(object) writes the list's own ToString result, so the names appear only if
            // that list type overrides ToString; a List<string> prints its type name instead.
            builder.Append(MemberNames);
            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so null handling and field comparison stay in one place.
        /// </summary>
        public static bool operator !=(ReportFilter left, ReportFilter right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The casts to object force a reference comparison and avoid a recursive call into this
        /// operator. Two nulls are equal, and a null left side with a non-null right side is
        /// unequal without calling Equals.
        /// </summary>
        public static bool operator ==(ReportFilter left, ReportFilter right)
        {
            return (object)left == (object)right || ((object)left != null && left.Equals(right));
        }

        /// <summary>
        /// Shared instance with working setters. A caller that changes it alters what every later
        /// reader of Default sees, and whether fresh filters compare equal to it.
        /// </summary>
        public static readonly ReportFilter Default = new ReportFilter(LogSeverity.Critical, null, null, 0, 0, null, null);

        /// <summary>
        /// Folds eight terms left to right as h = h * -1521134295 + next, seeded with the type's
        /// hash. For example, a running value of 1 followed by a term of 5 gives -1521134290.
        /// Products wrap under the default unchecked arithmetic. Equal instances hash alike because
        /// the same fields and comparers are used as in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<LogSeverity>.Default.GetHashCode(kind)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(ownerName!)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(typeName!)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(majorVersion)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(minorVersion)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(label!)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IReadOnlyList<string>>.Default.GetHashCode(memberNames);
        }

        /// <summary>
        /// A null argument, or an object that is not a ReportFilter, becomes null through 'as', and
        /// the typed overload treats that as unequal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            return Equals(obj as ReportFilter);
        }

        /// <summary>
        /// The same instance is equal without reading any fields. Otherwise every field must match,
        /// in declaration order, stopping at the first difference. Strings compare ordinally by
        /// content. The member list compares by its own Equals, which for List&lt;string&gt; and
        /// arrays is reference identity, so two separate lists holding the same names are not
        /// equal.
        /// </summary>
        public bool Equals(ReportFilter other)
        {
            return this == (object)other || ((object)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<LogSeverity>.Default.Equals(kind, other.kind) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(ownerName, other.ownerName) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(typeName, other.typeName) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(majorVersion, other.majorVersion) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(minorVersion, other.minorVersion) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(label, other.label) && System.Collections.Generic.EqualityComparer<System.Collections.Generic.IReadOnlyList<string>>.Default.Equals(memberNames, other.memberNames));
        }

        /// <summary>
        /// Returns a new instance made by the private copy constructor. Original and clone compare
        /// equal until one of them is changed through a setter.
        /// </summary>
        public ReportFilter Clone()
        {
            return new ReportFilter(this);
        }

        /// <summary>
        /// Copies each field. The member list reference is shared rather than duplicated, which
        /// keeps that field equal between original and clone.
        /// </summary>
        private ReportFilter(ReportFilter original)
        {
            kind = original.kind;
            ownerName = original.ownerName;
            typeName = original.typeName;
            majorVersion = original.majorVersion;
            minorVersion = original.minorVersion;
            label = original.label;
            memberNames = original.memberNames;
        }

        /// <summary>
        /// Enables positional deconstruction in constructor order, as in var (kind, owner, type,
        /// major, minor, label, members) = filter. It reads through the getters, so it reflects
        /// earlier setter calls.
        /// </summary>
        public void Deconstruct(out LogSeverity Kind, out string OwnerName, out string TypeName, out int MajorVersion, out int MinorVersion, out string Label, out System.Collections.Generic.IReadOnlyList<string> MemberNames)
        {
            Kind = GetKind();
            OwnerName = GetOwnerName();
            TypeName = GetTypeName();
            MajorVersion = GetMajorVersion();
            MinorVersion = GetMinorVersion();
            Label = GetLabel();
            MemberNames = this.MemberNames;
        }
    }

    /// <summary>
    /// Groups a numeric code, title and theme category with a count range, a set of allowed integer
    /// values and a list of card entries. Every value can be replaced through setter methods.
    /// </summary>
    public sealed class CardSetDefinition : System.IEquatable<CardSetDefinition>
    {
        private int code;
        private string title;
        private ThemeChoice category;
        /// <summary>
        /// Nothing here ties minCount to maxCount: a minimum of 5 with a maximum of 3 is stored as
        /// given.
        /// </summary>
        private int minCount;
        private int maxCount;
        /// <summary>
        /// Compared through the set's own Equals, so two HashSet&lt;int&gt; instances holding the
        /// same numbers are not equal.
        /// </summary>
        private System.Collections.Generic.IReadOnlySet<int> allowedValues;
        private System.Collections.Generic.IReadOnlyList<CardEntry> entries;

        /// <summary>
        /// Unlike ReportFilter, every argument is required. Null collections are still accepted and
        /// stored as given.
        /// </summary>
        public CardSetDefinition(int Code, string Title, ThemeChoice Category, int MinCount, int MaxCount, System.Collections.Generic.IReadOnlySet<int> AllowedValues, System.Collections.Generic.IReadOnlyList<CardEntry> Entries)
        {
            code = Code;
            title = Title;
            category = Category;
            minCount = MinCount;
            maxCount = MaxCount;
            allowedValues = AllowedValues;
            entries = Entries;
        }

        /// <summary>
        /// Always this sealed class's type, so the contract check in Equals passes for any non-null
        /// CardSetDefinition.
        /// </summary>
        private System.Type EqualityContract => typeof(CardSetDefinition);

        public int GetCode()
        {
            return code;
        }

        public void SetCode(int value)
        {
            code = value;
        }

        public string GetTitle()
        {
            return title;
        }

        public void SetTitle(string value)
        {
            title = value;
        }

        public ThemeChoice GetCategory()
        {
            return category;
        }

        public void SetCategory(ThemeChoice value)
        {
            category = value;
        }

        public int GetMinCount()
        {
            return minCount;
        }

        public void SetMinCount(int value)
        {
            minCount = value;
        }

        public int GetMaxCount()
        {
            return maxCount;
        }

        public void SetMaxCount(int value)
        {
            maxCount = value;
        }

        public System.Collections.Generic.IReadOnlySet<int> GetAllowedValues()
        {
            return allowedValues;
        }

        public void SetAllowedValues(System.Collections.Generic.IReadOnlySet<int> value)
        {
            allowedValues = value;
        }

        public System.Collections.Generic.IReadOnlyList<CardEntry> GetEntries()
        {
            return entries;
        }

        public void SetEntries(System.Collections.Generic.IReadOnlyList<CardEntry> value)
        {
            entries = value;
        }

        /// <summary>
        /// The first prefix piece is specific to this class. The second comes from the same
        /// resource call every class here uses.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(Resources.IdGenerator.xdq());
            builder.Append(Resources.IdGenerator.wan());
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Writes code, title, category, counts, allowed values and entries in that order, each
        /// preceded by its own resource-provided separator.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(Resources.IdGenerator.xbq());
            builder.Append(GetCode().ToString());
            builder.Append(Resources.IdGenerator.xdn());
            builder.Append(GetTitle());
            builder.Append(Resources.IdGenerator.xcy());
            builder.Append(GetCategory().ToString());
            builder.Append(Resources.IdGenerator.xdr());
            builder.Append(GetMinCount().ToString());
            builder.Append(Resources.IdGenerator.xds());
            builder.Append(GetMaxCount().ToString());
            builder.Append(Resources.IdGenerator.xdt());
            // Append(object) writes the set's ToString result rather than its numbers, and nothing
            // when the set is null.
            builder.Append(GetAllowedValues());
            builder.Append(Resources.IdGenerator.xde());
            // Entries are written the same way as the allowed values, through the list's own
            // ToString.
            builder.Append(GetEntries());
            return true;
        }

        public static bool operator !=(CardSetDefinition left, CardSetDefinition right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Reference check first through object casts, so comparing null with null gives true
        /// without calling Equals.
        /// </summary>
        public static bool operator ==(CardSetDefinition left, CardSetDefinition right)
        {
            return (object)left == (object)right || ((object)left != null && left.Equals(right));
        }

        /// <summary>
        /// Eight terms folded with the same multiplier as the other classes. The multiplier is odd,
        /// so multiplying by it loses nothing modulo 2^32. As a result, changing code alone, whose
        /// hash is its own value, always changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(code)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(title!)) * -1521134295 + System.Collections.Generic.EqualityComparer<ThemeChoice>.Default.GetHashCode(category)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(minCount)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(maxCount)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IReadOnlySet<int>>.Default.GetHashCode(allowedValues)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IReadOnlyList<CardEntry>>.Default.GetHashCode(entries);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as CardSetDefinition);
        }

        /// <summary>
        /// The count range and both collections take part, so two definitions with the same code
        /// but different entry list instances are unequal. The collections are compared by their
        /// own Equals.
        /// </summary>
        public bool Equals(CardSetDefinition other)
        {
            return this == (object)other || ((object)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<int>.Default.Equals(code, other.code) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(title, other.title) && System.Collections.Generic.EqualityComparer<ThemeChoice>.Default.Equals(category, other.category) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(minCount, other.minCount) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(maxCount, other.maxCount) && System.Collections.Generic.EqualityComparer<System.Collections.Generic.IReadOnlySet<int>>.Default.Equals(allowedValues, other.allowedValues) && System.Collections.Generic.EqualityComparer<System.Collections.Generic.IReadOnlyList<CardEntry>>.Default.Equals(entries, other.entries));
        }

        /// <summary>
        /// Shallow copy through the private constructor. The result compares equal to this
        /// instance.
        /// </summary>
        public CardSetDefinition Clone()
        {
            return new CardSetDefinition(this);
        }

        /// <summary>
        /// Shares the allowed-value set and entry list with the original, so changes made to those
        /// collections through other references show in both.
        /// </summary>
        private CardSetDefinition(CardSetDefinition original)
        {
            code = original.code;
            title = original.title;
            category = original.category;
            minCount = original.minCount;
            maxCount = original.maxCount;
            allowedValues = original.allowedValues;
            entries = original.entries;
        }

        /// <summary>
        /// Positional deconstruction in constructor order, read through the getters.
        /// </summary>
        public void Deconstruct(out int Code, out string Title, out ThemeChoice Category, out int MinCount, out int MaxCount, out System.Collections.Generic.IReadOnlySet<int> AllowedValues, out System.Collections.Generic.IReadOnlyList<CardEntry> Entries)
        {
            Code = GetCode();
            Title = GetTitle();
            Category = GetCategory();
            MinCount = GetMinCount();
            MaxCount = GetMaxCount();
            AllowedValues = GetAllowedValues();
            Entries = GetEntries();
        }
    }

    /// <summary>
    /// Records one audit event: a long event id, the event type, the acting user name, an optional
    /// target name and id, optional details text and the time it happened.
    /// </summary>
    public sealed class TeamAuditEntry : System.IEquatable<TeamAuditEntry>
    {
        private long eventId;
        private TeamAuditEventType eventType;
        private string actorUserName;
        private string targetName;
        /// <summary>
        /// Null means no numeric target. The default comparer treats two nulls as equal and hashes
        /// null as 0.
        /// </summary>
        private System.Nullable<int> targetId;
        private string details;
        /// <summary>
        /// DateTime equality compares ticks only. Two entries whose times differ only in Kind, such
        /// as UTC versus local, are equal, while a one-tick difference makes them unequal.
        /// </summary>
        private System.DateTime occurredAt;

        /// <summary>
        /// Null target name or details are stored as given. No value is checked.
        /// </summary>
        public TeamAuditEntry(long EventId, TeamAuditEventType EventType, string ActorUserName, string TargetName, System.Nullable<int> TargetId, string Details, System.DateTime OccurredAt)
        {
            eventId = EventId;
            eventType = EventType;
            actorUserName = ActorUserName;
            targetName = TargetName;
            targetId = TargetId;
            details = Details;
            occurredAt = OccurredAt;
        }

        private System.Type EqualityContract => typeof(TeamAuditEntry);

        public long GetEventId()
        {
            return eventId;
        }

        public void SetEventId(long value)
        {
            eventId = value;
        }

        public TeamAuditEventType GetEventType()
        {
            return eventType;
        }

        public void SetEventType(TeamAuditEventType value)
        {
            eventType = value;
        }

        /// <summary>
        /// The actor is fixed once the entry is built. It has no setter method, so a different
        /// actor needs a new instance.
        /// </summary>
        public string ActorUserName
        {
            get
            {
                return actorUserName;
            }
            init
            {
                actorUserName = value;
            }
        }

        public string GetTargetName()
        {
            return targetName;
        }

        public void SetTargetName(string? value)
        {
            targetName = value;
        }

        public System.Nullable<int> GetTargetId()
        {
            return targetId;
        }

        public void SetTargetId(System.Nullable<int> value)
        {
            targetId = value;
        }

        public string GetDetails()
        {
            return details;
        }

        public void SetDetails(string? value)
        {
            details = value;
        }

        public System.DateTime GetOccurredAt()
        {
            return occurredAt;
        }

        public void SetOccurredAt(System.DateTime value)
        {
            occurredAt = value;
        }

        /// <summary>
        /// Same layout as the other classes: this class's prefix, the shared prefix piece, the
        /// members, a space and '}'.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(Resources.IdGenerator.xdu());
            builder.Append(Resources.IdGenerator.wan());
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Writes id, type, actor, target name, target id, details and time, each after its own
        /// resource-provided separator.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(Resources.IdGenerator.wxn());
            builder.Append(GetEventId().ToString());
            builder.Append(Resources.IdGenerator.xdv());
            builder.Append(GetEventType().ToString());
            builder.Append(Resources.IdGenerator.xdw());
            builder.Append(ActorUserName);
            builder.Append(Resources.IdGenerator.xdx());
            builder.Append(GetTargetName());
            builder.Append(Resources.IdGenerator.xdy());
            // Nullable<int>.ToString returns an empty string when there is no value, so a missing
            // target id leaves an empty slot, as a null string does.
            builder.Append(GetTargetId().ToString());
            builder.Append(Resources.IdGenerator.xdz());
            builder.Append(GetDetails());
            builder.Append(Resources.IdGenerator.xck());
            // Uses the current culture's date and time format, so the same entry prints
            // differently under different culture settings.
            builder.Append(GetOccurredAt().ToString());
            return true;
        }

        public static bool operator !=(TeamAuditEntry left, TeamAuditEntry right)
        {
            return !(left == right);
        }

        public static bool operator ==(TeamAuditEntry left, TeamAuditEntry right)
        {
            return (object)left == (object)right || ((object)left != null && left.Equals(right));
        }

        /// <summary>
        /// Eight terms. The long id hashes as its low 32 bits XOR its high 32 bits, so ids 0 and
        /// 4294967297 give the same term. Null strings hash as 0.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(eventId)) * -1521134295 + System.Collections.Generic.EqualityComparer<TeamAuditEventType>.Default.GetHashCode(eventType)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(actorUserName)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(targetName!)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Nullable<int>>.Default.GetHashCode(targetId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(details!)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.DateTime>.Default.GetHashCode(occurredAt);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as TeamAuditEntry);
        }

        /// <summary>
        /// The actor name is compared by content, like the other strings. Target id nulls match
        /// only each other.
        /// </summary>
        public bool Equals(TeamAuditEntry other)
        {
            return this == (object)other || ((object)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<long>.Default.Equals(eventId, other.eventId) && System.Collections.Generic.EqualityComparer<TeamAuditEventType>.Default.Equals(eventType, other.eventType) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(actorUserName, other.actorUserName) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(targetName, other.targetName) && System.Collections.Generic.EqualityComparer<System.Nullable<int>>.Default.Equals(targetId, other.targetId) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(details, other.details) && System.Collections.Generic.EqualityComparer<System.DateTime>.Default.Equals(occurredAt, other.occurredAt));
        }

        /// <summary>
        /// Returns an equal, independent copy through the private constructor.
        /// </summary>
        public TeamAuditEntry Clone()
        {
            return new TeamAuditEntry(this);
        }

        /// <summary>
        /// Every field is a value type or an immutable string, so the copy shares nothing mutable
        /// with the original.
        /// </summary>
        private TeamAuditEntry(TeamAuditEntry original)
        {
            eventId = original.eventId;
            eventType = original.eventType;
            actorUserName = original.actorUserName;
            targetName = original.targetName;
            targetId = original.targetId;
            details = original.details;
            occurredAt = original.occurredAt;
        }

        /// <summary>
        /// Positional deconstruction in constructor order. The actor is read from its init
        /// property, the rest through the getters.
        /// </summary>
        public void Deconstruct(out long EventId, out TeamAuditEventType EventType, out string ActorUserName, out string? TargetName, out System.Nullable<int> TargetId, out string? Details, out System.DateTime OccurredAt)
        {
            EventId = GetEventId();
            EventType = GetEventType();
            ActorUserName = this.ActorUserName;
            TargetName = GetTargetName();
            TargetId = GetTargetId();
            Details = GetDetails();
            OccurredAt = GetOccurredAt();
        }
    }

    /// <summary>
    /// Pairs a game platform with a round number, a score and the time it was recorded.
    /// </summary>
    public sealed class PlatformUsage : System.IEquatable<PlatformUsage>
    {
        private GamePlatform platform;
        private int round;
        private int score;
        private System.DateTime recordedAt;

        /// <summary>
        /// No range checks: negative rounds or scores are stored as given.
        /// </summary>
        public PlatformUsage(GamePlatform Platform, int Round, int Score, System.DateTime RecordedAt)
        {
            platform = Platform;
            round = Round;
            score = Score;
            recordedAt = RecordedAt;
        }

        private System.Type EqualityContract => typeof(PlatformUsage);

        public GamePlatform GetPlatform()
        {
            return platform;
        }

        public void SetPlatform(GamePlatform value)
        {
            platform = value;
        }

        public int GetRound()
        {
            return round;
        }

        public void SetRound(int value)
        {
            round = value;
        }

        public int GetScore()
        {
            return score;
        }

        public void SetScore(int value)
        {
            score = value;
        }

        public System.DateTime GetRecordedAt()
        {
            return recordedAt;
        }

        public void SetRecordedAt(System.DateTime value)
        {
            recordedAt = value;
        }

        /// <summary>
        /// Same layout as the other classes, with this class's own first prefix piece.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(Resources.IdGenerator.xea());
            builder.Append(Resources.IdGenerator.wan());
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Writes platform, round, score and time, each after its own resource-provided separator.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(Resources.IdGenerator.xeb());
            builder.Append(GetPlatform().ToString());
            builder.Append(Resources.IdGenerator.xec());
            builder.Append(GetRound().ToString());
            builder.Append(Resources.IdGenerator.xed());
            builder.Append(GetScore().ToString());
            builder.Append(Resources.IdGenerator.xee());
            // Formatted with the current culture's date and time pattern.
            builder.Append(GetRecordedAt().ToString());
            return true;
        }

        public static bool operator !=(PlatformUsage left, PlatformUsage right)
        {
            return !(left == right);
        }

        public static bool operator ==(PlatformUsage left, PlatformUsage right)
        {
            return (object)left == (object)right || ((object)left != null && left.Equals(right));
        }

        /// <summary>
        /// Five terms. Round is multiplied by the constant once more than score, so swapping a
        /// round of 1 with a score of 2 produces a different hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<GamePlatform>.Default.GetHashCode(platform)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(round)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(score)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.DateTime>.Default.GetHashCode(recordedAt);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as PlatformUsage);
        }

        /// <summary>
        /// All four fields must match. The time compares by ticks, ignoring DateTime Kind.
        /// </summary>
        public bool Equals(PlatformUsage other)
        {
            return this == (object)other || ((object)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<GamePlatform>.Default.Equals(platform, other.platform) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(round, other.round) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(score, other.score) && System.Collections.Generic.EqualityComparer<System.DateTime>.Default.Equals(recordedAt, other.recordedAt));
        }

        /// <summary>
        /// Returns an equal copy through the private constructor.
        /// </summary>
        public PlatformUsage Clone()
        {
            return new PlatformUsage(this);
        }

        /// <summary>
        /// All four fields are value types, so the copy is independent of the original.
        /// </summary>
        private PlatformUsage(PlatformUsage original)
        {
            platform = original.platform;
            round = original.round;
            score = original.score;
            recordedAt = original.recordedAt;
        }

        /// <summary>
        /// Positional deconstruction in constructor order, as in var (platform, round, score, at) =
        /// usage.
        /// </summary>
        public void Deconstruct(out GamePlatform Platform, out int Round, out int Score, out System.DateTime RecordedAt)
        {
            Platform = GetPlatform();
            Round = GetRound();
            Score = GetScore();
            RecordedAt = GetRecordedAt();
        }
    }
}
