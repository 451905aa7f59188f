/*
 * Describes one candidate as a mutable value object: six descriptive strings, an image link,
 * numeric rating and weight, optional lower and upper rating values, a code, and an optional price
 * and discount. Every field except the image link has a Get/Set pair, and the image link is fixed
 * once the object is built. Equality, hashing, text output, cloning and deconstruction all cover
 * the fourteen fields in constructor order. EqualityType keeps instances of an overriding subclass
 * distinct from base instances.
 */
namespace Api.Services;

public class Candidate : System.IEquatable<Candidate>
{
	private string name;

	private string subtitle;

	private string author;

	private string publisher;

	private string category;

	private string genre;

	/// <summary>
	/// Readonly and exposed only through an init accessor, so unlike every other field it cannot
	/// change after construction, and its share of the hash stays stable.
	/// </summary>
	private readonly string imageUrl;

	private float rating;

	private float weight;

	/// <summary>
	/// Nullable; nothing here checks that MinRating is at most MaxRating or that Rating falls
	/// between them.
	/// </summary>
	private float? minRating;

	private float? maxRating;

	private string code;

	/// <summary>
	/// Equality and hashing compare Price and Discount by numeric value, so 2.5m and 2.50m count as
	/// the same price and hash alike.
	/// </summary>
	private decimal? price;

	private decimal? discount;

	/// <summary>
	/// Price and Discount may be omitted and then stay null; no other argument is defaulted or
	/// validated.
	/// </summary>
	public Candidate(string Name, string Subtitle, string Author, string Publisher, string Category, string Genre, string ImageUrl, float Rating, float Weight, float? MinRating, float? MaxRating, string Code, decimal? Price = default(decimal?), decimal? Discount = default(decimal?))
	{
		name = Name;
		subtitle = Subtitle;
		author = Author;
		publisher = Publisher;
		category = Category;
		genre = Genre;
		imageUrl = ImageUrl;
		rating = Rating;
		weight = Weight;
		minRating = MinRating;
		maxRating = MaxRating;
		code = Code;
		price = Price;
		discount = Discount;
	}

	protected virtual System.Type EqualityType => typeof(Candidate);

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value;
	}

	public string GetSubtitle()
	{
		return subtitle;
	}

	public void SetSubtitle(string value)
	{
		subtitle = value;
	}

	public string GetAuthor()
	{
		return author;
	}

	public void SetAuthor(string value)
	{
		author = value;
	}

	public string GetPublisher()
	{
		return publisher;
	}

	public void SetPublisher(string value)
	{
		publisher = value;
	}

	public string GetCategory()
	{
		return category;
	}

	public void SetCategory(string value)
	{
		category = value;
	}

	public string GetGenre()
	{
		return genre;
	}

	public void SetGenre(string value)
	{
		genre = value;
	}

	public string ImageUrl
	{
		get
		{
			return imageUrl;
		}
		init
		{
			imageUrl = value;
		}
	}

	public float GetRating()
	{
		return rating;
	}

	public void SetRating(float value)
	{
		rating = value;
	}

	public float GetWeight()
	{
		return weight;
	}

	public void SetWeight(float value)
	{
		weight = value;
	}

	public float? GetMinRating()
	{
		return minRating;
	}

	public void SetMinRating(float? value)
	{
		minRating = value;
	}

	public float? GetMaxRating()
	{
		return maxRating;
	}

	public void SetMaxRating(float? value)
	{
		maxRating = value;
	}

	public string GetCode()
	{
		return code;
	}

	public void SetCode(string value)
	{
		code = value;
	}

	public decimal? GetPrice()
	{
		return price;
	}

	public void SetPrice(decimal? value)
	{
		price = value;
	}

	public decimal? GetDiscount()
	{
		return discount;
	}

	public void SetDiscount(decimal? value)
	{
		discount = value;
	}

	/// <summary>
	/// Same shape as the text built for AnalysisResult: generated prefix strings, the member list,
	/// a space because AppendMembers returns true, and a closing brace.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.Append(Resources.IdGenerator.zlv());
		stringBuilder.Append(Resources.IdGenerator.wan());
		if (AppendMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Appends each field behind its generated label in constructor order. A null MinRating,
	/// MaxRating, Price or Discount boxes to null and adds nothing after its label, and a null
	/// string does the same, so null and empty text look alike in the output. Rating and Weight use
	/// current-culture number formatting. The stack check throws rather than overflowing when
	/// overriding AppendMembers chains recurse deeply.
	/// </summary>
	protected virtual bool AppendMembers(System.Text.StringBuilder builder)
	{
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append(Resources.IdGenerator.xnx());
		builder.Append(GetName());
		builder.Append(Resources.IdGenerator.xjk());
		builder.Append(GetSubtitle());
		builder.Append(Resources.IdGenerator.xkf());
		builder.Append(GetAuthor());
		builder.Append(Resources.IdGenerator.wmm());
		builder.Append(GetPublisher());
		builder.Append(Resources.IdGenerator.xny());
		builder.Append(GetCategory());
		builder.Append(Resources.IdGenerator.wmn());
		builder.Append(GetGenre());
		builder.Append(Resources.IdGenerator.xix());
		builder.Append(ImageUrl);
		builder.Append(Resources.IdGenerator.zlw());
		builder.Append(GetRating());
		builder.Append(Resources.IdGenerator.zlx());
		builder.Append(GetWeight());
		builder.Append(Resources.IdGenerator.zly());
		builder.Append(GetMinRating());
		builder.Append(Resources.IdGenerator.zlz());
		builder.Append(GetMaxRating());
		builder.Append(Resources.IdGenerator.zma());
		builder.Append(GetCode());
		builder.Append(Resources.IdGenerator.zmb());
		builder.Append(GetPrice());
		builder.Append(Resources.IdGenerator.zmc());
		builder.Append(GetDiscount());
		return true;
	}

	public static bool operator !=(Candidate left, Candidate right)
	{
		return !(left == right);
	}

	/// <summary>
	/// Identical references, including two nulls, are equal before Equals is ever called, so
	/// neither side needs a null check by the caller.
	/// </summary>
	public static bool operator ==(Candidate left, Candidate right)
	{
		return (object)left == right || ((object)left != null && left.Equals(right));
	}

	/// <summary>
	/// Seeds with the EqualityType hash and folds in each of the fourteen fields with the
	/// multiplier -1521134295, wrapping on overflow. A null nullable field contributes 0. Setters
	/// change hashed fields, so mutate an instance only while it is not a dictionary key or a hash
	/// set member.
	/// </summary>
	public override int GetHashCode()
	{
		return (((((((((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityType) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(name)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(subtitle)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(author)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(publisher)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(category)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(genre)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(imageUrl)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(rating)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(weight)) * -1521134295 + System.Collections.Generic.EqualityComparer<float?>.Default.GetHashCode(minRating)) * -1521134295 + System.Collections.Generic.EqualityComparer<float?>.Default.GetHashCode(maxRating)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(code)) * -1521134295 + System.Collections.Generic.EqualityComparer<decimal?>.Default.GetHashCode(price)) * -1521134295 + System.Collections.Generic.EqualityComparer<decimal?>.Default.GetHashCode(discount);
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as Candidate);
	}

	/// <summary>
	/// Compares EqualityType first, then the fields in order, stopping at the first difference.
	/// Nullable floats match only when both are null or both hold equal values, so a null MinRating
	/// differs from 0f; NaN ratings match each other because float.Equals treats NaN as equal to
	/// itself.
	/// </summary>
	public virtual bool Equals(Candidate other)
	{
		return (object)this == other || ((object)other != null && EqualityType == other.EqualityType && System.Collections.Generic.EqualityComparer<string>.Default.Equals(name, other.name) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(subtitle, other.subtitle) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(author, other.author) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(publisher, other.publisher) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(category, other.category) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(genre, other.genre) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(imageUrl, other.imageUrl) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(rating, other.rating) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(weight, other.weight) && System.Collections.Generic.EqualityComparer<float?>.Default.Equals(minRating, other.minRating) && System.Collections.Generic.EqualityComparer<float?>.Default.Equals(maxRating, other.maxRating) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(code, other.code) && System.Collections.Generic.EqualityComparer<decimal?>.Default.Equals(price, other.price) && System.Collections.Generic.EqualityComparer<decimal?>.Default.Equals(discount, other.discount));
	}

	/// <summary>
	/// Returns a field-for-field copy made by the protected copy constructor; every field is a
	/// string, a float, a nullable float or a nullable decimal, so the copy shares nothing mutable
	/// with the source.
	/// </summary>
	public virtual Candidate Clone()
	{
		return new Candidate(this);
	}

	/// <summary>
	/// Assigning the readonly imageUrl is allowed here because this is a constructor; derived copy
	/// constructors chain to it.
	/// </summary>
	protected Candidate(Candidate original)
	{
		name = original.name;
		subtitle = original.subtitle;
		author = original.author;
		publisher = original.publisher;
		category = original.category;
		genre = original.genre;
		imageUrl = original.imageUrl;
		rating = original.rating;
		weight = original.weight;
		minRating = original.minRating;
		maxRating = original.maxRating;
		code = original.code;
		price = original.price;
		discount = original.discount;
	}

	/// <summary>
	/// Outputs follow constructor order, so the deconstructed values passed back positionally
	/// rebuild an equal Candidate as long as EqualityType is not overridden.
	/// </summary>
	public void Deconstruct(out string Name, out string Subtitle, out string Author, out string Publisher, out string Category, out string Genre, out string ImageUrl, out float Rating, out float Weight, out float? MinRating, out float? MaxRating, out string Code, out decimal? Price, out decimal? Discount)
	{
		Name = GetName();
		Subtitle = GetSubtitle();
		Author = GetAuthor();
		Publisher = GetPublisher();
		Category = GetCategory();
		Genre = GetGenre();
		ImageUrl = this.ImageUrl;
		Rating = GetRating();
		Weight = GetWeight();
		MinRating = GetMinRating();
		MaxRating = GetMaxRating();
		Code = GetCode();
		Price = GetPrice();
		Discount = GetDiscount();
	}
}
