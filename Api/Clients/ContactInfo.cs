/*
 * Represents a contact as three strings (name, email and phone) with value equality. Equals, the
 * == and != operators and GetHashCode all compare the same fields in the same order. ToString
 * builds its text through PrintMembers, and Clone or Deconstruct copy the fields out. Every field
 * has a setter, so changing one while the instance is a dictionary key or set member moves it to a
 * different hash bucket.
 */
using Resources;
using global::System.Collections.Generic;

namespace Api.Clients
{
	public sealed class ContactInfo : global::System.IEquatable<ContactInfo>
	{
		private string _name;

		private string _email;

		private string _phone;

		/// <summary>
		/// The class is sealed, so this is typeof(ContactInfo) on both sides of every comparison
		/// and never decides a result on its own.
		/// </summary>
		private global::System.Type EqualityContract => typeof(ContactInfo);

		public string GetName()
		{
			return _name;
		}

		public void SetName(string value)
		{
			_name = value;
		}

		public string GetEmail()
		{
			return _email;
		}

		public void SetEmail(string value)
		{
			_email = value;
		}

		public string GetPhone()
		{
			return _phone;
		}

		public void SetPhone(string value)
		{
			_phone = value;
		}

		public override string ToString()
		{
			global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
			stringBuilder.Append(IdGenerator.zev());
			stringBuilder.Append(IdGenerator.wan());
			// PrintMembers always returns true, so a space is always written before the closing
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
			// This throws InsufficientExecutionStackException when the stack is nearly used up,
			// rather than letting the stack overflow. A null field appends nothing to the builder.
			global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append(IdGenerator.zew());
			builder.Append(GetName());
			builder.Append(IdGenerator.xff());
			builder.Append(GetEmail());
			builder.Append(IdGenerator.xfe());
			builder.Append(GetPhone());
			return true;
		}

		public static bool operator !=(ContactInfo left, ContactInfo right)
		{
			return !(left == right);
		}

		public static bool operator ==(ContactInfo left, ContactInfo right)
		{
			// The reference test makes null == null true without calling Equals. A null left
			// operand with a non-null right one falls through to false.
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
			// Folds the type hash and each field hash by multiplying by -1521134295 and adding,
			// and relies on unchecked int overflow. A null string hashes as 0, so equal contacts
			// always get equal hashes.
			return ((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_email)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_phone);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ContactInfo);
		}

		public bool Equals(ContactInfo other)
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
			// String comparison is ordinal and case-sensitive, so "A" and "a" differ, while two
			// null names match.
			if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_name, other._name))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_email, other._email))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_phone, other._phone))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies the three string references; strings are immutable, so later setter calls on
		/// either copy never affect the other.
		/// </summary>
		public ContactInfo Clone()
		{
			return new ContactInfo(this);
		}

		private ContactInfo(ContactInfo original)
		{
			_name = original._name;
			_email = original._email;
			_phone = original._phone;
		}

		public void Deconstruct(out string name, out string email, out string phone)
		{
			name = GetName();
			email = GetEmail();
			phone = GetPhone();
		}

		public ContactInfo(string name, string email, string phone)
		{
			_name = name;
			_email = email;
			_phone = phone;
		}
	}
}
