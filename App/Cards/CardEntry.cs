/*
 * Holds one card line of a deck: name, Scryfall id, quantity, and foil and sideboard flags, as a
 * mutable object with value equality. Setters change every field except the Scryfall id, which
 * only the constructor or an object initializer can set. Equals, GetHashCode and both operators
 * read all five fields. ToString builds its text from Resources.IdGenerator pieces through
 * PrintMembers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Cards
{
	/// <summary>
	/// A card entry in a deck.
	/// </summary>
	public sealed class CardEntry : IEquatable<CardEntry>
	{
		private string _name;
		private readonly string _scryfallUid;
		private int _quantity;
		private bool _isFoil;
		private bool _isSideboard;

		/// <summary>
		/// Nothing is checked here, so null strings and zero or negative quantities are stored as
		/// given.
		/// </summary>
		public CardEntry(string name, string ScryfallUid, int quantity, bool isFoil, bool isSideboard)
		{
			_name = name;
			_scryfallUid = ScryfallUid;
			_quantity = quantity;
			_isFoil = isFoil;
			_isSideboard = isSideboard;
		}

		private Type EqualityContract => typeof(CardEntry);

		public string GetName() => _name;

		public void SetName(string name) => _name = name;

		public string ScryfallUid
		{
			get => _scryfallUid;
			init => _scryfallUid = value;
		}

		public int GetQuantity() => _quantity;

		/// <summary>
		/// Every setter changes the hash code, so an entry must not be changed while it is a key in
		/// a dictionary or hash set.
		/// </summary>
		public void SetQuantity(int quantity) => _quantity = quantity;

		public bool GetIsFoil() => _isFoil;

		public void SetIsFoil(bool isFoil) => _isFoil = isFoil;

		public bool GetIsSideboard() => _isSideboard;

		public void SetIsSideboard(bool isSideboard) => _isSideboard = isSideboard;

		public override string ToString()
		{
			var stringBuilder = new StringBuilder();
			_ = stringBuilder.Append(Resources.IdGenerator.ykk());
			_ = stringBuilder.Append(Resources.IdGenerator.wan());
			// PrintMembers always returns true, so one space always comes before the closing
			// brace.
			if (PrintMembers(stringBuilder))
			{
				_ = stringBuilder.Append(' ');
			}
			_ = stringBuilder.Append('}');
			return stringBuilder.ToString();
		}

		private bool PrintMembers(StringBuilder builder)
		{
			RuntimeHelpers.EnsureSufficientExecutionStack();
			_ = builder.Append(Resources.IdGenerator.wao());
			_ = builder.Append(GetName());
			_ = builder.Append(Resources.IdGenerator.ykl());
			_ = builder.Append(ScryfallUid);
			_ = builder.Append(Resources.IdGenerator.wml());
			_ = builder.Append(GetQuantity().ToString());
			_ = builder.Append(Resources.IdGenerator.ykm());
			_ = builder.Append(GetIsFoil().ToString());
			_ = builder.Append(Resources.IdGenerator.ykn());
			_ = builder.Append(GetIsSideboard().ToString());
			return true;
		}

		public static bool operator !=(CardEntry? left, CardEntry? right) => !(left == right);

		/// <summary>
		/// Two nulls are equal through ReferenceEquals, and a null left with a non-null right gives
		/// false without calling Equals.
		/// </summary>
		public static bool operator ==(CardEntry? left, CardEntry? right) => ReferenceEquals(left, right) || (left is not null && left.Equals(right));

		public override int GetHashCode()
			=> ((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
				+ EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295
				+ EqualityComparer<string>.Default.GetHashCode(_scryfallUid)) * -1521134295
				+ EqualityComparer<int>.Default.GetHashCode(_quantity)) * -1521134295
				+ EqualityComparer<bool>.Default.GetHashCode(_isFoil)) * -1521134295
				+ EqualityComparer<bool>.Default.GetHashCode(_isSideboard);

		public override bool Equals(object? obj) => Equals(obj as CardEntry);

		public bool Equals(CardEntry? other)
		{
			// Two separate entries with equal name, id, quantity and flags are equal, while a
			// quantity of 4 against 3 alone makes them unequal.
			return ReferenceEquals(this, other) || (other is not null &&
				EqualityContract == other.EqualityContract &&
				EqualityComparer<string>.Default.Equals(_name, other._name) &&
				EqualityComparer<string>.Default.Equals(_scryfallUid, other._scryfallUid) &&
				EqualityComparer<int>.Default.Equals(_quantity, other._quantity) &&
				EqualityComparer<bool>.Default.Equals(_isFoil, other._isFoil) &&
				EqualityComparer<bool>.Default.Equals(_isSideboard, other._isSideboard));
		}

		/// <summary>
		/// The copy gets all five fields of the original, so it equals the original until either
		/// one is changed.
		/// </summary>
		public CardEntry Clone() => new(this);

		private CardEntry(CardEntry original)
		{
			_name = original._name;
			_scryfallUid = original._scryfallUid;
			_quantity = original._quantity;
			_isFoil = original._isFoil;
			_isSideboard = original._isSideboard;
		}

		public void Deconstruct(out string name, out string ScryfallUid, out int quantity, out bool isFoil, out bool isSideboard)
		{
			name = GetName();
			ScryfallUid = this.ScryfallUid;
			quantity = GetQuantity();
			isFoil = GetIsFoil();
			isSideboard = GetIsSideboard();
		}
	}
}
