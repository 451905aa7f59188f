/*
 * Models a product as an id, name, brand, nullable price, two string lists (tags and categories)
 * and an init-only source URL. Equals, GetHashCode and the == and != operators all compare these
 * seven fields. The two lists are compared and hashed as whole objects rather than item by item.
 * Clone and Deconstruct pass the same list references along. ToString assembles labelled field
 * text through PrintMembers.
 */
using Resources;

namespace Api.Clients
{
	public sealed class Product : global::System.IEquatable<Product>
	{
		private int _id;

		private string _name;

		/// <summary>
		/// The list reference is stored as given. If the caller passes a List&lt;string&gt; and
		/// keeps changing it, this product's tags change too, and so does its hash.
		/// </summary>
		private global::System.Collections.Generic.IReadOnlyList<string> _tags;

		private string _brand;

		/// <summary>
		/// Null stands for "no price". Two products with null prices compare equal on this field.
		/// </summary>
		private decimal? _price;

		private global::System.Collections.Generic.IReadOnlyList<string> _categories;

		private string _sourceUrl;

		private global::System.Type EqualityContract => typeof(Product);

		public int GetId()
		{
			return _id;
		}

		public void SetId(int value)
		{
			_id = value;
		}

		public string GetName()
		{
			return _name;
		}

		public void SetName(string value)
		{
			_name = value;
		}

		public global::System.Collections.Generic.IReadOnlyList<string> GetTags()
		{
			return _tags;
		}

		public void SetTags(global::System.Collections.Generic.IReadOnlyList<string> value)
		{
			_tags = value;
		}

		public string GetBrand()
		{
			return _brand;
		}

		public void SetBrand(string value)
		{
			_brand = value;
		}

		public decimal? GetPrice()
		{
			return _price;
		}

		public void SetPrice(decimal? value)
		{
			_price = value;
		}

		public global::System.Collections.Generic.IReadOnlyList<string> GetCategories()
		{
			return _categories;
		}

		public void SetCategories(global::System.Collections.Generic.IReadOnlyList<string> value)
		{
			_categories = value;
		}

		/// <summary>
		/// This property can only be set in the constructor or an object initializer. Every other
		/// field has a setter method instead.
		/// </summary>
		public string SourceUrl
		{
			get
			{
				return _sourceUrl;
			}
			init
			{
				_sourceUrl = value;
			}
		}

		public Product(int id, string name, global::System.Collections.Generic.IReadOnlyList<string> tags, string brand, decimal? price, global::System.Collections.Generic.IReadOnlyList<string> categories, string sourceUrl)
		{
			_id = id;
			_name = name;
			_tags = tags;
			_brand = brand;
			_price = price;
			_categories = categories;
			_sourceUrl = sourceUrl;
		}

		public override string ToString()
		{
			global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
			stringBuilder.Append(IdGenerator.zee());
			stringBuilder.Append(IdGenerator.wan());
			// PrintMembers always returns true, so a space always precedes the closing brace.
			if (PrintMembers(stringBuilder))
			{
				stringBuilder.Append(' ');
			}
			stringBuilder.Append('}');
			return stringBuilder.ToString();
		}

		private bool PrintMembers(global::System.Text.StringBuilder builder)
		{
			// This throws InsufficientExecutionStackException on a nearly exhausted stack instead
			// of overflowing it.
			global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append(IdGenerator.zec());
			builder.Append(GetId().ToString());
			builder.Append(IdGenerator.zed());
			builder.Append(GetName());
			builder.Append(IdGenerator.zef());
			// This calls Append(object), which writes the list's own ToString(). For a string[] or
			// List<string> that is the type name, not the tags.
			builder.Append(GetTags());
			builder.Append(IdGenerator.zeg());
			builder.Append(GetBrand());
			builder.Append(IdGenerator.zeh());
			// A null price becomes an empty string, because Nullable<decimal>.ToString() returns
			// "" when it has no value.
			builder.Append(GetPrice().ToString());
			builder.Append(IdGenerator.zdr());
			builder.Append(GetCategories());
			builder.Append(IdGenerator.xuq());
			builder.Append(SourceUrl);
			return true;
		}

		public static bool operator !=(Product left, Product right)
		{
			return !(left == right);
		}

		public static bool operator ==(Product left, Product right)
		{
			if ((object)left == right)
			{
				return true;
			}
			if ((object)left != null && left.Equals(right))
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// The lists contribute the hash of the list object itself. For arrays and List<string>
			// that hash is based on identity, so equal contents in different lists usually hash
			// differently.
			return ((((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_id)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<string>>.Default.GetHashCode(_tags)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_brand)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::System.Nullable<decimal>>.Default.GetHashCode(_price)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<string>>.Default.GetHashCode(_categories)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_sourceUrl);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as Product);
		}

		public bool Equals(Product other)
		{
			if ((object)this == other)
			{
				return true;
			}
			if ((object)other == null)
			{
				return false;
			}
			if (EqualityContract != other.EqualityContract)
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_id, other._id))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_name, other._name))
			{
				return false;
			}
			// The default comparer uses the list's own Equals, which for arrays and List<string>
			// is reference identity. Two products built from separate lists holding ["a","b"] are
			// therefore unequal.
			if (!global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<string>>.Default.Equals(_tags, other._tags))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_brand, other._brand))
			{
				return false;
			}
			// Decimal equality ignores trailing zeros, so prices 1.0m and 1.00m match, and their
			// hashes match too.
			if (!global::System.Collections.Generic.EqualityComparer<global::System.Nullable<decimal>>.Default.Equals(_price, other._price))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<string>>.Default.Equals(_categories, other._categories))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_sourceUrl, other._sourceUrl))
			{
				return false;
			}
			return true;
		}

		public Product Clone()
		{
			// This is a shallow copy. The clone shares the tags and categories lists, so it stays
			// Equal to the original until one of them is given a different list.
			return new Product(this);
		}

		private Product(Product original)
		{
			_id = original._id;
			_name = original._name;
			_tags = original._tags;
			_brand = original._brand;
			_price = original._price;
			_categories = original._categories;
			_sourceUrl = original._sourceUrl;
		}

		public void Deconstruct(out int id, out string name, out global::System.Collections.Generic.IReadOnlyList<string> tags, out string brand, out decimal? price, out global::System.Collections.Generic.IReadOnlyList<string> categories, out string sourceUrl)
		{
			id = GetId();
			name = GetName();
			tags = GetTags();
			brand = GetBrand();
			price = GetPrice();
			categories = GetCategories();
			// The field is read directly because SourceUrl has no getter method; it holds the same
			// value as the property.
			sourceUrl = _sourceUrl;
		}
	}
}
