/*
 * Describes a parcel by a code plus five integers: length, width, height, weight and quantity.
 * Equality is by value over all six fields: Equals checks them one by one, GetHashCode combines
 * the same fields, and == and != defer to Equals after a reference test. ToString writes each
 * field with a label through PrintMembers. Clone produces a fully independent copy, and
 * Deconstruct returns the fields in constructor order. All fields are mutable and never validated.
 */
using Resources;

namespace Api.Clients
{
	public sealed class Parcel : global::System.IEquatable<Parcel>
	{
		private string _code;

		private int _length;

		private int _width;

		private int _height;

		private int _weight;

		private int _quantity;

		/// <summary>
		/// The class is sealed, so both sides of the comparison in Equals always yield
		/// typeof(Parcel).
		/// </summary>
		private global::System.Type EqualityContract => typeof(Parcel);

		public string GetCode()
		{
			return _code;
		}

		public void SetCode(string value)
		{
			_code = value;
		}

		public int GetLength()
		{
			return _length;
		}

		public void SetLength(int value)
		{
			_length = value;
		}

		public int GetWidth()
		{
			return _width;
		}

		public void SetWidth(int value)
		{
			_width = value;
		}

		public int GetHeight()
		{
			return _height;
		}

		public void SetHeight(int value)
		{
			_height = value;
		}

		public int GetWeight()
		{
			return _weight;
		}

		public void SetWeight(int value)
		{
			_weight = value;
		}

		public int GetQuantity()
		{
			return _quantity;
		}

		public void SetQuantity(int value)
		{
			_quantity = value;
		}

		public override string ToString()
		{
			global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
			stringBuilder.Append(IdGenerator.zep());
			stringBuilder.Append(IdGenerator.wan());
			// PrintMembers always returns true, so the text always ends with a space and a closing
			// brace.
			if (PrintMembers(stringBuilder))
			{
				stringBuilder.Append(' ');
			}
			stringBuilder.Append('}');
			return stringBuilder.ToString();
		}

		private bool PrintMembers(global::System.Text.StringBuilder builder)
		{
			// This guards against a stack overflow by throwing InsufficientExecutionStackException
			// instead. The integers are formatted with int.ToString(), so code "A" with length 10
			// appends a label, "A", another label and "10". A null code appends nothing.
			global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append(IdGenerator.wpu());
			builder.Append(GetCode());
			builder.Append(IdGenerator.zeq());
			builder.Append(GetLength().ToString());
			builder.Append(IdGenerator.zer());
			builder.Append(GetWidth().ToString());
			builder.Append(IdGenerator.zes());
			builder.Append(GetHeight().ToString());
			builder.Append(IdGenerator.yjw());
			builder.Append(GetWeight().ToString());
			builder.Append(IdGenerator.zet());
			builder.Append(GetQuantity().ToString());
			return true;
		}

		public static bool operator !=(Parcel left, Parcel right)
		{
			return !(left == right);
		}

		public static bool operator ==(Parcel left, Parcel right)
		{
			// Identical references, including two nulls, are equal at once. Otherwise a non-null
			// left operand decides through Equals, and a null left operand with a non-null right
			// one gives false.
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
			// Each step multiplies the running hash by -1521134295, with unchecked overflow, and
			// adds the next field's hash. Changing quantity from 1 to 2 almost always changes the
			// result, so a parcel must not be mutated while it is a hash key.
			return (((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_code)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_length)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_width)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_height)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_weight)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_quantity);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as Parcel);
		}

		public bool Equals(Parcel other)
		{
			// Fields are compared in the order code, length, width, height, weight, quantity, and
			// the first mismatch returns false. ("P1",10,20,30,5,1) and ("P1",10,20,30,5,2) pass
			// five checks and fail on quantity.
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
			// The code is compared ordinally and case-sensitively; two null codes count as equal.
			if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_code, other._code))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_length, other._length))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_width, other._width))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_height, other._height))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_weight, other._weight))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_quantity, other._quantity))
			{
				return false;
			}
			return true;
		}

		public Parcel Clone()
		{
			// Every field is a string or an int, so calling SetWidth on the clone leaves the
			// original unchanged.
			return new Parcel(this);
		}

		private Parcel(Parcel original)
		{
			_code = original._code;
			_length = original._length;
			_width = original._width;
			_height = original._height;
			_weight = original._weight;
			_quantity = original._quantity;
		}

		public void Deconstruct(out string code, out int length, out int width, out int height, out int weight, out int quantity)
		{
			code = GetCode();
			length = GetLength();
			width = GetWidth();
			height = GetHeight();
			weight = GetWeight();
			quantity = GetQuantity();
		}

		/// <summary>
		/// Zero, negative and oversized values are stored as given, and a null code is allowed.
		/// </summary>
		public Parcel(string code, int length, int width, int height, int weight, int quantity)
		{
			_code = code;
			_length = length;
			_width = width;
			_height = height;
			_weight = weight;
			_quantity = quantity;
		}
	}
}
