namespace Api.Services;

/// <summary>
/// Positional value type: two instances are equal when their comparison type and all twelve fields
/// match. Every setter is public, so changing a field while the instance is a key in a hashed
/// collection changes its hash and the collection can no longer find it.
/// </summary>
public class AnalysisResult : System.IEquatable<AnalysisResult>
{
	private bool isEnabled;

	private string title;

	private string description;

	private string link;

	private float confidence;

	private float score;

	private readonly System.Collections.Generic.IEnumerable<Candidate> candidates;

	private Bounds metadata;

	private ListingState diagnostics;

	private readonly System.Collections.Generic.IEnumerable<string> warnings;

	private bool isFinal;

	private bool isNormalized;

	/// <summary>
	/// Parameter order fixes the order Deconstruct returns. IsFinal and IsNormalized default to
	/// false when omitted.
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
	/// Compared in Equals and mixed into the hash, so a derived type never equals a base instance
	/// with the same fields. Derived types override it to return their own type.
	/// </summary>
	protected virtual System.Type EqualityType => typeof(AnalysisResult);

	[System.Runtime.CompilerServices.CompilerGenerated]
	public bool GetIsEnabled()
	{
		return isEnabled;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetIsEnabled(bool a)
	{
		isEnabled = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetTitle()
	{
		return title;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetTitle(string a)
	{
		title = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetDescription()
	{
		return description;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetDescription(string a)
	{
		description = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetLink()
	{
		return link;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetLink(string a)
	{
		link = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public float GetConfidence()
	{
		return confidence;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetConfidence(float a)
	{
		confidence = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public float GetScore()
	{
		return score;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetScore(float a)
	{
		score = a;
	}

	/// <summary>
	/// Init-only: set in a constructor, an object initializer or a with-style copy, never
	/// afterwards.
	/// </summary>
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

	[System.Runtime.CompilerServices.CompilerGenerated]
	public Bounds GetMetadata()
	{
		return metadata;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetMetadata(Bounds a)
	{
		metadata = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public ListingState GetDiagnostics()
	{
		return diagnostics;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetDiagnostics(ListingState a)
	{
		diagnostics = a;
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

	[System.Runtime.CompilerServices.CompilerGenerated]
	public bool GetIsFinal()
	{
		return isFinal;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetIsFinal(bool a)
	{
		isFinal = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public bool GetIsNormalized()
	{
		return isNormalized;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetIsNormalized(bool a)
	{
		isNormalized = a;
	}

	/// <summary>
	/// The closing brace is always written. The space before it is written only when AppendMembers
	/// reports that it wrote members.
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
	/// Overrides in derived types append their own members after these. They return true when
	/// anything was written.
	/// </summary>
	protected virtual bool AppendMembers(System.Text.StringBuilder a)
	{
		// Throws InsufficientExecutionStackException instead of overflowing the stack when
		// printing nests deeply, for example through members whose ToString prints further
		// objects.
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		a.Append(Resources.IdGenerator.xan());
		a.Append(GetIsEnabled());
		a.Append(Resources.IdGenerator.zlm());
		a.Append(GetTitle());
		a.Append(Resources.IdGenerator.zln());
		a.Append(GetDescription());
		a.Append(Resources.IdGenerator.zlo());
		a.Append(GetLink());
		a.Append(Resources.IdGenerator.zlp());
		// Floats are formatted with the current culture, so the decimal separator can differ
		// between machines.
		a.Append(GetConfidence());
		a.Append(Resources.IdGenerator.zlq());
		a.Append(GetScore());
		a.Append(Resources.IdGenerator.zaw());
		// Sequences go through Append(object), which writes the sequence's own ToString, not its
		// elements. Null writes nothing.
		a.Append(Candidates);
		a.Append(Resources.IdGenerator.zlr());
		a.Append(GetMetadata());
		a.Append(Resources.IdGenerator.zls());
		a.Append(GetDiagnostics());
		a.Append(Resources.IdGenerator.xmb());
		a.Append(Warnings);
		a.Append(Resources.IdGenerator.zlt());
		a.Append(GetIsFinal());
		a.Append(Resources.IdGenerator.zlu());
		a.Append(GetIsNormalized());
		return true;
	}

	public static bool operator !=(AnalysisResult a, AnalysisResult b)
	{
		return !(a == b);
	}

	public static bool operator ==(AnalysisResult a, AnalysisResult b)
	{
		// Casting to object keeps these comparisons from calling this operator again. Null on the
		// left equals only null.
		return (object)a == b || ((object)a != null && a.Equals(b));
	}

	public override int GetHashCode()
	{
		// Must hash exactly the fields Equals compares. The multiplications wrap silently in the
		// default unchecked context, and null references hash to 0.
		return (((((((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityType) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(isEnabled)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(title)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(description)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(link)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(confidence)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(score)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<Candidate>>.Default.GetHashCode(candidates)) * -1521134295 + System.Collections.Generic.EqualityComparer<Bounds>.Default.GetHashCode(metadata)) * -1521134295 + System.Collections.Generic.EqualityComparer<ListingState>.Default.GetHashCode(diagnostics)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<string>>.Default.GetHashCode(warnings)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(isFinal)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(isNormalized);
	}

	public override bool Equals(object a)
	{
		return Equals(a as AnalysisResult);
	}

	/// <summary>
	/// Candidates and Warnings use the sequence type's own Equals, which for lists and arrays is
	/// reference identity. Two results holding different lists with the same items are unequal.
	/// Floats use float.Equals, so NaN equals NaN here although NaN == NaN is false.
	/// </summary>
	public virtual bool Equals(AnalysisResult a)
	{
		return (object)this == a || ((object)a != null && EqualityType == a.EqualityType && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(isEnabled, a.isEnabled) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(title, a.title) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(description, a.description) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(link, a.link) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(confidence, a.confidence) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(score, a.score) && System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<Candidate>>.Default.Equals(candidates, a.candidates) && System.Collections.Generic.EqualityComparer<Bounds>.Default.Equals(metadata, a.metadata) && System.Collections.Generic.EqualityComparer<ListingState>.Default.Equals(diagnostics, a.diagnostics) && System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<string>>.Default.Equals(warnings, a.warnings) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(isFinal, a.isFinal) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(isNormalized, a.isNormalized));
	}

	/// <summary>
	/// Shallow copy: the clone shares the same Candidates and Warnings sequences and the same
	/// Metadata and Diagnostics objects.
	/// </summary>
	public virtual AnalysisResult Clone()
	{
		return new AnalysisResult(this);
	}

	/// <summary>
	/// Assigns the fields directly so the readonly sequence fields can be set. Derived copy
	/// constructors call this one first.
	/// </summary>
	protected AnalysisResult(AnalysisResult a)
	{
		isEnabled = a.isEnabled;
		title = a.title;
		description = a.description;
		link = a.link;
		confidence = a.confidence;
		score = a.score;
		candidates = a.candidates;
		metadata = a.metadata;
		diagnostics = a.diagnostics;
		warnings = a.warnings;
		isFinal = a.isFinal;
		isNormalized = a.isNormalized;
	}

	/// <summary>
	/// Output order matches the constructor, which positional deconstruction relies on.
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
