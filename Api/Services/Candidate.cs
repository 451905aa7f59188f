namespace Api.Services;

/// <summary>
/// Positional value type for one match: two instances are equal when their comparison type and all
/// fourteen fields match. Setters are public, so do not mutate an instance while it is a key in a
/// hashed collection.
/// </summary>
public class Candidate : System.IEquatable<Candidate>
{
	private string name;

	private string subtitle;

	private string author;

	private string publisher;

	private string category;

	private string genre;

	private readonly string imageUrl;

	private float rating;

	private float weight;

	private float? minRating;

	private float? maxRating;

	private string code;

	private decimal? price;

	private decimal? discount;

	/// <summary>
	/// Price and Discount default to null. MinRating and MaxRating have no default and may be null.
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

	/// <summary>
	/// Compared in Equals and mixed into the hash, so a derived type never equals a base Candidate
	/// with the same fields.
	/// </summary>
	protected virtual System.Type EqualityType => typeof(Candidate);

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetName()
	{
		return name;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetName(string a)
	{
		name = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetSubtitle()
	{
		return subtitle;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetSubtitle(string a)
	{
		subtitle = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetAuthor()
	{
		return author;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetAuthor(string a)
	{
		author = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetPublisher()
	{
		return publisher;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetPublisher(string a)
	{
		publisher = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetCategory()
	{
		return category;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetCategory(string a)
	{
		category = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetGenre()
	{
		return genre;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetGenre(string a)
	{
		genre = a;
	}

	/// <summary>
	/// Init-only: after construction it can change only through an object initializer or a
	/// with-style copy.
	/// </summary>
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

	[System.Runtime.CompilerServices.CompilerGenerated]
	public float GetRating()
	{
		return rating;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetRating(float a)
	{
		rating = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public float GetWeight()
	{
		return weight;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetWeight(float a)
	{
		weight = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public float? GetMinRating()
	{
		return minRating;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetMinRating(float? a)
	{
		minRating = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public float? GetMaxRating()
	{
		return maxRating;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetMaxRating(float? a)
	{
		maxRating = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public string GetCode()
	{
		return code;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetCode(string a)
	{
		code = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public decimal? GetPrice()
	{
		return price;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetPrice(decimal? a)
	{
		price = a;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public decimal? GetDiscount()
	{
		return discount;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	public void SetDiscount(decimal? a)
	{
		discount = a;
	}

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

	protected virtual bool AppendMembers(System.Text.StringBuilder a)
	{
		// Guards against deep nesting through overridden members by throwing
		// InsufficientExecutionStackException instead of overflowing the stack.
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		a.Append(Resources.IdGenerator.xnx());
		a.Append(GetName());
		a.Append(Resources.IdGenerator.xjk());
		a.Append(GetSubtitle());
		a.Append(Resources.IdGenerator.xkf());
		a.Append(GetAuthor());
		a.Append(Resources.IdGenerator.wmm());
		a.Append(GetPublisher());
		a.Append(Resources.IdGenerator.xny());
		a.Append(GetCategory());
		a.Append(Resources.IdGenerator.wmn());
		a.Append(GetGenre());
		a.Append(Resources.IdGenerator.xix());
		a.Append(ImageUrl);
		a.Append(Resources.IdGenerator.zlw());
		// Floats are formatted with the current culture, so the decimal separator can differ
		// between machines.
		a.Append(GetRating());
		a.Append(Resources.IdGenerator.zlx());
		a.Append(GetWeight());
		a.Append(Resources.IdGenerator.zly());
		// A nullable without a value boxes to null and appends nothing, so an absent bound prints
		// as an empty field.
		a.Append(GetMinRating());
		a.Append(Resources.IdGenerator.zlz());
		a.Append(GetMaxRating());
		a.Append(Resources.IdGenerator.zma());
		a.Append(GetCode());
		a.Append(Resources.IdGenerator.zmb());
		// Decimals keep their scale when printed: 1.0m prints as 1.0 and 1.00m as 1.00, although
		// the two compare equal.
		a.Append(GetPrice());
		a.Append(Resources.IdGenerator.zmc());
		a.Append(GetDiscount());
		return true;
	}

	public static bool operator !=(Candidate a, Candidate b)
	{
		return !(a == b);
	}

	public static bool operator ==(Candidate a, Candidate b)
	{
		// Casting to object avoids recursing into this operator. Null on the left equals only
		// null.
		return (object)a == b || ((object)a != null && a.Equals(b));
	}

	public override int GetHashCode()
	{
		// Must hash exactly the fields Equals compares. Decimal hashing agrees with numeric
		// equality, so 1.0m and 1.00m hash alike. The multiplications wrap silently in the default
		// unchecked context.
		return (((((((((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityType) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(name)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(subtitle)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(author)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(publisher)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(category)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(genre)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(imageUrl)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(rating)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(weight)) * -1521134295 + System.Collections.Generic.EqualityComparer<float?>.Default.GetHashCode(minRating)) * -1521134295 + System.Collections.Generic.EqualityComparer<float?>.Default.GetHashCode(maxRating)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(code)) * -1521134295 + System.Collections.Generic.EqualityComparer<decimal?>.Default.GetHashCode(price)) * -1521134295 + System.Collections.Generic.EqualityComparer<decimal?>.Default.GetHashCode(discount);
	}

	public override bool Equals(object a)
	{
		return Equals(a as Candidate);
	}

	public virtual bool Equals(Candidate a)
	{
		// Nullable fields are equal when both are null, and null never equals 0. Decimals compare
		// by value, so a Price of 1.0m equals 1.00m. float.Equals treats NaN as equal to NaN.
		return (object)this == a || ((object)a != null && EqualityType == a.EqualityType && System.Collections.Generic.EqualityComparer<string>.Default.Equals(name, a.name) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(subtitle, a.subtitle) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(author, a.author) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(publisher, a.publisher) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(category, a.category) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(genre, a.genre) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(imageUrl, a.imageUrl) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(rating, a.rating) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(weight, a.weight) && System.Collections.Generic.EqualityComparer<float?>.Default.Equals(minRating, a.minRating) && System.Collections.Generic.EqualityComparer<float?>.Default.Equals(maxRating, a.maxRating) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(code, a.code) && System.Collections.Generic.EqualityComparer<decimal?>.Default.Equals(price, a.price) && System.Collections.Generic.EqualityComparer<decimal?>.Default.Equals(discount, a.discount));
	}

	/// <summary>
	/// Every field is a string, float or decimal, so the clone shares no mutable state with the
	/// original.
	/// </summary>
	public virtual Candidate Clone()
	{
		return new Candidate(this);
	}

	/// <summary>
	/// Assigns the fields directly so the readonly imageUrl can be set. Derived copy constructors
	/// call this one first.
	/// </summary>
	protected Candidate(Candidate a)
	{
		name = a.name;
		subtitle = a.subtitle;
		author = a.author;
		publisher = a.publisher;
		category = a.category;
		genre = a.genre;
		imageUrl = a.imageUrl;
		rating = a.rating;
		weight = a.weight;
		minRating = a.minRating;
		maxRating = a.maxRating;
		code = a.code;
		price = a.price;
		discount = a.discount;
	}

	/// <summary>
	/// Output order matches the constructor, which positional deconstruction relies on.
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
