/*
 * Holds stock figures as six integers (on hand, reserved, incoming, outgoing, minimum, maximum)
 * plus a list of labels. CreateEmpty gives an all-zero instance with no labels. Equals,
 * GetHashCode and the == and != operators compare all seven fields. The labels list is compared as
 * an object, not by its items. Clone and Deconstruct copy the same references, and ToString builds
 * labelled text through PrintMembers. No relation between the figures is enforced.
 */
using Resources;
using global::System.Collections.Generic;

namespace Api.Clients
{
	public sealed class StockLevels : global::System.IEquatable<StockLevels>
	{
		private int _onHand;

		private int _reserved;

		private int _incoming;

		private int _outgoing;

		private int _minimum;

		private int _maximum;

		/// <summary>
		/// The list reference is kept as given and shared with the caller, with clones and with
		/// deconstructed values.
		/// </summary>
		private global::System.Collections.Generic.IReadOnlyList<string> _labels;

		private global::System.Type EqualityContract => typeof(StockLevels);

		public int GetOnHand()
		{
			return _onHand;
		}

		public void SetOnHand(int value)
		{
			_onHand = value;
		}

		public int GetReserved()
		{
			return _reserved;
		}

		public void SetReserved(int value)
		{
			_reserved = value;
		}

		public int GetIncoming()
		{
			return _incoming;
		}

		public void SetIncoming(int value)
		{
			_incoming = value;
		}

		public int GetOutgoing()
		{
			return _outgoing;
		}

		public void SetOutgoing(int value)
		{
			_outgoing = value;
		}

		public int GetMinimum()
		{
			return _minimum;
		}

		public void SetMinimum(int value)
		{
			_minimum = value;
		}

		public int GetMaximum()
		{
			return _maximum;
		}

		public void SetMaximum(int value)
		{
			_maximum = value;
		}

		public global::System.Collections.Generic.IReadOnlyList<string> GetLabels()
		{
			return _labels;
		}

		public void SetLabels(global::System.Collections.Generic.IReadOnlyList<string> value)
		{
			_labels = value;
		}

		/// <summary>
		/// Array.Empty&lt;string&gt;() returns a single shared array, so two CreateEmpty results
		/// have the same labels reference and compare equal. An instance built with new string[0]
		/// would not equal them.
		/// </summary>
		public static StockLevels CreateEmpty()
		{
			return new StockLevels(0, 0, 0, 0, 0, 0, global::System.Array.Empty<string>());
		}

		/// <summary>
		/// Nothing is checked, so reserved may exceed on hand, minimum may exceed maximum, and
		/// negative values are accepted. A null labels list is stored as null.
		/// </summary>
		public StockLevels(int onHand, int reserved, int incoming, int outgoing, int minimum, int maximum, global::System.Collections.Generic.IReadOnlyList<string> labels)
		{
			_onHand = onHand;
			_reserved = reserved;
			_incoming = incoming;
			_outgoing = outgoing;
			_minimum = minimum;
			_maximum = maximum;
			_labels = labels;
		}

		public override string ToString()
		{
			global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
			stringBuilder.Append(IdGenerator.zei());
			stringBuilder.Append(IdGenerator.wan());
			// PrintMembers always returns true, so a space is always added before the closing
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
			// This throws InsufficientExecutionStackException rather than letting the stack
			// overflow.
			global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append(IdGenerator.zej());
			builder.Append(GetOnHand().ToString());
			builder.Append(IdGenerator.zek());
			builder.Append(GetReserved().ToString());
			builder.Append(IdGenerator.zel());
			builder.Append(GetIncoming().ToString());
			builder.Append(IdGenerator.zem());
			builder.Append(GetOutgoing().ToString());
			builder.Append(IdGenerator.zen());
			builder.Append(GetMinimum().ToString());
			builder.Append(IdGenerator.zeo());
			builder.Append(GetMaximum().ToString());
			builder.Append(IdGenerator.wmq());
			// This uses Append(object), so a string[] prints as its type name "System.String[]"
			// rather than its labels. Null labels append nothing.
			builder.Append(GetLabels());
			return true;
		}

		public static bool operator !=(StockLevels left, StockLevels right)
		{
			return !(left == right);
		}

		public static bool operator ==(StockLevels left, StockLevels right)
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
			// Combines the type hash and the seven field hashes by repeatedly multiplying by
			// -1521134295 and adding, with unchecked overflow. The labels contribute the list
			// object's hash, not the hashes of its items.
			return ((((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_onHand)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_reserved)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_incoming)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_outgoing)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_minimum)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_maximum)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<string>>.Default.GetHashCode(_labels);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as StockLevels);
		}

		/// <summary>
		/// Checks the fields in the order on hand, reserved, incoming, outgoing, minimum, maximum,
		/// labels, and stops at the first difference. Two all-zero instances still differ if they
		/// hold different empty arrays.
		/// </summary>
		public bool Equals(StockLevels other)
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
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_onHand, other._onHand))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_reserved, other._reserved))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_incoming, other._incoming))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_outgoing, other._outgoing))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_minimum, other._minimum))
			{
				return false;
			}
			if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(_maximum, other._maximum))
			{
				return false;
			}
			// This uses the list's own Equals, which for arrays and List<string> is reference
			// identity.
			if (!global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.IReadOnlyList<string>>.Default.Equals(_labels, other._labels))
			{
				return false;
			}
			return true;
		}

		public StockLevels Clone()
		{
			// The integers are copied, but the labels list is shared, so the clone compares equal
			// to the original.
			return new StockLevels(this);
		}

		private StockLevels(StockLevels original)
		{
			_onHand = original._onHand;
			_reserved = original._reserved;
			_incoming = original._incoming;
			_outgoing = original._outgoing;
			_minimum = original._minimum;
			_maximum = original._maximum;
			_labels = original._labels;
		}

		/// <summary>
		/// The outputs follow constructor order, so a deconstructed instance can be rebuilt by
		/// passing them straight back to the constructor.
		/// </summary>
		public void Deconstruct(out int onHand, out int reserved, out int incoming, out int outgoing, out int minimum, out int maximum, out global::System.Collections.Generic.IReadOnlyList<string> labels)
		{
			onHand = GetOnHand();
			reserved = GetReserved();
			incoming = GetIncoming();
			outgoing = GetOutgoing();
			minimum = GetMinimum();
			maximum = GetMaximum();
			labels = GetLabels();
		}
	}
}
