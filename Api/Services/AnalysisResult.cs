/*
 * Holds one analysis outcome as a mutable value object: flags, text fields, confidence and score,
 * candidate and warning sequences, plus metadata and diagnostics objects. Most members are read
 * and written through Get/Set pairs, but the two sequences can only be assigned while the object
 * is being created. Equality, hashing, ToString, Clone and Deconstruct all walk the same twelve
 * fields in constructor order. EqualityType is folded into equality, so a subclass that overrides
 * it never equals a base instance, and ToString gets its member text from the virtual
 * AppendMembers so a derived type can extend it.
 */
namespace Api.Services;

public class AnalysisResult : System.IEquatable<AnalysisResult>
{
	private bool isEnabled;

	private string title;

	private string description;

	private string link;

	private float confidence;

	private float score;

	/// <summary>
	/// Readonly and set only through the init accessor below, so the sequence reference cannot be
	/// replaced after construction, although its contents are whatever the caller's collection
	/// holds.
	/// </summary>
	private readonly System.Collections.Generic.IEnumerable<Candidate> candidates;

	private Bounds metadata;

	private ListingState diagnostics;

	private readonly System.Collections.Generic.IEnumerable<string> warnings;

	private bool isFinal;

	private bool isNormalized;

	/// <summary>
	/// Arguments are stored as given, with no null or range checks; IsFinal and IsNormalized
	/// default to false when omitted.
	/// </summary>
	public AnalysisResult(bool IsEnabled, string Title, string Description, string Link, float Confidence, float Score, System.Collections.Generic.IEnumerable<Candidate> Candidates, Bounds Metadata, ListingState Diagnostics, System.Collections.Generic.IEnumerable<string> Warnings, bool IsFinal = false, bool IsNormalized = false)
	{
		isEnabled = IsEnabled;
		title = Title;
		description = Description;
		link = Link;
		confidence = Confidence;
		score = Score;
		candidates = Candidates;
		metadata = Metadata;
		diagnostics = Diagnostics;
		warnings = Warnings;
		isFinal = IsFinal;
		isNormalized = IsNormalized;
	}

	/// <summary>
	/// Derived types override this so Equals rejects instances of different runtime kinds even when
	/// every shared field matches; its hash also seeds GetHashCode.
	/// </summary>
	protected virtual System.Type EqualityType => typeof(AnalysisResult);

	public bool GetIsEnabled()
	{
		return isEnabled;
	}

	public void SetIsEnabled(bool value)
	{
		isEnabled = value;
	}

	public string GetTitle()
	{
		return title;
	}

	public void SetTitle(string value)
	{
		title = value;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}

	public string GetLink()
	{
		return link;
	}

	public void SetLink(string value)
	{
		link = value;
	}

	public float GetConfidence()
	{
		return confidence;
	}

	public void SetConfidence(float value)
	{
		confidence = value;
	}

	public float GetScore()
	{
		return score;
	}

	public void SetScore(float value)
	{
		score = value;
	}

	public System.Collections.Generic.IEnumerable<Candidate> Candidates
	{
		get
		{
			return candidates;
		}
		init
		{
			candidates = value;
		}
	}

	public Bounds GetMetadata()
	{
		return metadata;
	}

	public void SetMetadata(Bounds value)
	{
		metadata = value;
	}

	public ListingState GetDiagnostics()
	{
		return diagnostics;
	}

	public void SetDiagnostics(ListingState value)
	{
		diagnostics = value;
	}

	public System.Collections.Generic.IEnumerable<string> Warnings
	{
		get
		{
			return warnings;
		}
		init
		{
			warnings = value;
		}
	}

	public bool GetIsFinal()
	{
		return isFinal;
	}

	public void SetIsFinal(bool value)
	{
		isFinal = value;
	}

	public bool GetIsNormalized()
	{
		return isNormalized;
	}

	public void SetIsNormalized(bool value)
	{
		isNormalized = value;
	}

	/// <summary>
	/// The text is two generated prefix strings, then the member list from AppendMembers, then a
	/// closing brace; the space is added only when AppendMembers reports that it wrote something,
	/// which this class always does.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.Append(Resources.IdGenerator.zll());
		stringBuilder.Append(Resources.IdGenerator.wan());
		if (AppendMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Writes each field after its generated label, in constructor order, and returns true to tell
	/// ToString that members were written. The stack check throws
	/// InsufficientExecutionStackException instead of overflowing when nested ToString calls
	/// recurse too deeply. Floats are formatted with the current culture, and the two sequences are
	/// appended through their own ToString, not element by element.
	/// </summary>
	protected virtual bool AppendMembers(System.Text.StringBuilder builder)
	{
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append(Resources.IdGenerator.xan());
		builder.Append(GetIsEnabled());
		builder.Append(Resources.IdGenerator.zlm());
		builder.Append(GetTitle());
		builder.Append(Resources.IdGenerator.zln());
		builder.Append(GetDescription());
		builder.Append(Resources.IdGenerator.zlo());
		builder.Append(GetLink());
		builder.Append(Resources.IdGenerator.zlp());
		builder.Append(GetConfidence());
		builder.Append(Resources.IdGenerator.zlq());
		builder.Append(GetScore());
		builder.Append(Resources.IdGenerator.zaw());
		builder.Append(Candidates);
		builder.Append(Resources.IdGenerator.zlr());
		builder.Append(GetMetadata());
		builder.Append(Resources.IdGenerator.zls());
		builder.Append(GetDiagnostics());
		builder.Append(Resources.IdGenerator.xmb());
		builder.Append(Warnings);
		builder.Append(Resources.IdGenerator.zlt());
		builder.Append(GetIsFinal());
		builder.Append(Resources.IdGenerator.zlu());
		builder.Append(GetIsNormalized());
		return true;
	}

	public static bool operator !=(AnalysisResult left, AnalysisResult right)
	{
		return !(left == right);
	}

	public static bool operator ==(AnalysisResult left, AnalysisResult right)
	{
		// The reference test comes first, so two nulls compare equal without calling Equals, and a
		// null left with a non-null right yields false.
		return (object)left == right || ((object)left != null && left.Equals(right));
	}

	/// <summary>
	/// Starts from the EqualityType hash and folds in every field, multiplying by -1521134295
	/// between steps; products wrap in the default unchecked context. Setters change fields used
	/// here, so mutating an instance that is stored as a dictionary key or in a hash set makes it
	/// unfindable there.
	/// </summary>
	public override int GetHashCode()
	{
		return (((((((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityType) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(isEnabled)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(title)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(description)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(link)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(confidence)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(score)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<Candidate>>.Default.GetHashCode(candidates)) * -1521134295 + System.Collections.Generic.EqualityComparer<Bounds>.Default.GetHashCode(metadata)) * -1521134295 + System.Collections.Generic.EqualityComparer<ListingState>.Default.GetHashCode(diagnostics)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<string>>.Default.GetHashCode(warnings)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(isFinal)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(isNormalized);
	}

	public override bool Equals(object obj)
	{
		// The as cast turns any object that is not an AnalysisResult into null, which the typed
		// overload reports as unequal.
		return Equals(obj as AnalysisResult);
	}

	/// <summary>
	/// Compares EqualityType, then each field in order, stopping at the first mismatch. Floats use
	/// float.Equals, so two NaN scores count as equal although NaN == NaN is false. Candidates and
	/// Warnings go through the sequence objects' own Equals rather than an element comparison, so
	/// two separate lists holding the same items are unequal unless their collection type overrides
	/// Equals.
	/// </summary>
	public virtual bool Equals(AnalysisResult other)
	{
		return (object)this == other || ((object)other != null && EqualityType == other.EqualityType && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(isEnabled, other.isEnabled) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(title, other.title) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(description, other.description) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(link, other.link) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(confidence, other.confidence) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(score, other.score) && System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<Candidate>>.Default.Equals(candidates, other.candidates) && System.Collections.Generic.EqualityComparer<Bounds>.Default.Equals(metadata, other.metadata) && System.Collections.Generic.EqualityComparer<ListingState>.Default.Equals(diagnostics, other.diagnostics) && System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<string>>.Default.Equals(warnings, other.warnings) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(isFinal, other.isFinal) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(isNormalized, other.isNormalized));
	}

	/// <summary>
	/// Shallow copy through the protected copy constructor: both results share the same candidate
	/// and warning sequence objects afterwards, so changes to a mutable collection show in both.
	/// </summary>
	public virtual AnalysisResult Clone()
	{
		return new AnalysisResult(this);
	}

	/// <summary>
	/// Protected so that derived types can chain to it from their own copy constructors when they
	/// override Clone.
	/// </summary>
	protected AnalysisResult(AnalysisResult original)
	{
		isEnabled = original.isEnabled;
		title = original.title;
		description = original.description;
		link = original.link;
		confidence = original.confidence;
		score = original.score;
		candidates = original.candidates;
		metadata = original.metadata;
		diagnostics = original.diagnostics;
		warnings = original.warnings;
		isFinal = original.isFinal;
		isNormalized = original.isNormalized;
	}

	/// <summary>
	/// Outputs follow constructor order, so a positional deconstruction lines up with the arguments
	/// the object was built from.
	/// </summary>
	public void Deconstruct(out bool IsEnabled, out string Title, out string Description, out string Link, out float Confidence, out float Score, out System.Collections.Generic.IEnumerable<Candidate> Candidates, out Bounds Metadata, out ListingState Diagnostics, out System.Collections.Generic.IEnumerable<string> Warnings, out bool IsFinal, out bool IsNormalized)
	{
		IsEnabled = GetIsEnabled();
		Title = GetTitle();
		Description = GetDescription();
		Link = GetLink();
		Confidence = GetConfidence();
		Score = GetScore();
		Candidates = this.Candidates;
		Metadata = GetMetadata();
		Diagnostics = GetDiagnostics();
		Warnings = this.Warnings;
		IsFinal = GetIsFinal();
		IsNormalized = GetIsNormalized();
	}
}
