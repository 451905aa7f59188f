/*
 * Describes a deck with its id, name, creation time, card count, visibility, owner, tags and card
 * entries, as a mutable object whose equality and hash cover all eight fields. Only the owner has
 * no setter; it is fixed at construction or in an object initializer. The tag and card lists are
 * held by reference: the constructor, the setters and Clone pass them on without copying, so a
 * clone shares both lists with its original. ToString writes the fields after
 * Resources.IdGenerator text, and Deconstruct returns them in constructor order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Cards
{
	/// <summary>
	/// A deck with its tags and cards.
	/// </summary>
	public sealed class Deck : IEquatable<Deck>
	{
		private long _id;
		private string _name;
		private DateTime _createdAt;
		/// <summary>
		/// This count is set on its own and never computed from _cards, so nothing here keeps it
		/// equal to the number of entries.
		/// </summary>
		private int _cardCount;
		private bool _isPublic;
		private readonly string _ownerUsername;
		private IReadOnlyList<string> _tags;
		private IReadOnlyList<CardEntry> _cards;

		/// <summary>
		/// No argument is checked, so strings and lists may arrive null and are stored as given.
		/// </summary>
		public Deck(long id, string name, DateTime createdAt, int cardCount, bool isPublic, string OwnerUsername, IReadOnlyList<string> tags, IReadOnlyList<CardEntry> cards)
		{
			_id = id;
			_name = name;
			_createdAt = createdAt;
			_cardCount = cardCount;
			_isPublic = isPublic;
			_ownerUsername = OwnerUsername;
			_tags = tags;
			_cards = cards;
		}

		private Type EqualityContract => typeof(Deck);

		public long GetId() => _id;

		public void SetId(long id) => _id = id;

		public string GetName() => _name;

		public void SetName(string name) => _name = name;

		public DateTime GetCreatedAt() => _createdAt;

		public void SetCreatedAt(DateTime createdAt) => _createdAt = createdAt;

		public int GetCardCount() => _cardCount;

		public void SetCardCount(int cardCount) => _cardCount = cardCount;

		public bool GetIsPublic() => _isPublic;

		public void SetIsPublic(bool isPublic) => _isPublic = isPublic;

		public string OwnerUsername
		{
			get => _ownerUsername;
			init => _ownerUsername = value;
		}

		public IReadOnlyList<string> GetTags() => _tags;

		public void SetTags(IReadOnlyList<string> tags) => _tags = tags;

		public IReadOnlyList<CardEntry> GetCards() => _cards;

		public void SetCards(IReadOnlyList<CardEntry> cards) => _cards = cards;

		public override string ToString()
		{
			var stringBuilder = new StringBuilder();
			_ = stringBuilder.Append(Resources.IdGenerator.ykj());
			_ = stringBuilder.Append(Resources.IdGenerator.wan());
			if (PrintMembers(stringBuilder))
			{
				_ = stringBuilder.Append(' ');
			}
			_ = stringBuilder.Append('}');
			return stringBuilder.ToString();
		}

		private bool PrintMembers(StringBuilder builder)
		{
			// Throws InsufficientExecutionStackException instead of overflowing the stack when
			// printing is reached through deep nesting.
			RuntimeHelpers.EnsureSufficientExecutionStack();
			_ = builder.Append(Resources.IdGenerator.wxn());
			_ = builder.Append(GetId().ToString());
			_ = builder.Append(Resources.IdGenerator.wtx());
			_ = builder.Append(GetName());
			_ = builder.Append(Resources.IdGenerator.ykc());
			_ = builder.Append(GetCreatedAt().ToString());
			_ = builder.Append(Resources.IdGenerator.ykd());
			_ = builder.Append(GetCardCount().ToString());
			_ = builder.Append(Resources.IdGenerator.yke());
			_ = builder.Append(GetIsPublic().ToString());
			_ = builder.Append(Resources.IdGenerator.ykh());
			_ = builder.Append(OwnerUsername);
			_ = builder.Append(Resources.IdGenerator.yki());
			// Lists go through StringBuilder.Append(object), which writes the list object's own
			// ToString result rather than its items.
			_ = builder.Append(GetTags());
			_ = builder.Append(Resources.IdGenerator.xsd());
			_ = builder.Append(GetCards());
			return true;
		}

		public static bool operator !=(Deck? left, Deck? right) => !(left == right);

		public static bool operator ==(Deck? left, Deck? right) => ReferenceEquals(left, right) || (left is not null && left.Equals(right));

		public override int GetHashCode()
			=> (((((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
				+ EqualityComparer<long>.Default.GetHashCode(_id)) * -1521134295
				+ EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295
				+ EqualityComparer<DateTime>.Default.GetHashCode(_createdAt)) * -1521134295
				+ EqualityComparer<int>.Default.GetHashCode(_cardCount)) * -1521134295
				+ EqualityComparer<bool>.Default.GetHashCode(_isPublic)) * -1521134295
				+ EqualityComparer<string>.Default.GetHashCode(_ownerUsername)) * -1521134295
				+ EqualityComparer<IReadOnlyList<string>>.Default.GetHashCode(_tags)) * -1521134295
				+ EqualityComparer<IReadOnlyList<CardEntry>>.Default.GetHashCode(_cards);

		public override bool Equals(object? obj) => Equals(obj as Deck);

		public bool Equals(Deck? other)
		{
			// Lists are compared with their own Equals through EqualityComparer.Default, not item
			// by item. Two decks holding separate List<string> instances with the same tags are
			// therefore unequal, since List<T> keeps reference equality.
			return ReferenceEquals(this, other) || (other is not null &&
				EqualityContract == other.EqualityContract &&
				EqualityComparer<long>.Default.Equals(_id, other._id) &&
				EqualityComparer<string>.Default.Equals(_name, other._name) &&
				EqualityComparer<DateTime>.Default.Equals(_createdAt, other._createdAt) &&
				EqualityComparer<int>.Default.Equals(_cardCount, other._cardCount) &&
				EqualityComparer<bool>.Default.Equals(_isPublic, other._isPublic) &&
				EqualityComparer<string>.Default.Equals(_ownerUsername, other._ownerUsername) &&
				EqualityComparer<IReadOnlyList<string>>.Default.Equals(_tags, other._tags) &&
				EqualityComparer<IReadOnlyList<CardEntry>>.Default.Equals(_cards, other._cards));
		}

		/// <summary>
		/// The clone receives the same list references, so it equals the original, and changes made
		/// to an underlying list through another reference show in both.
		/// </summary>
		public Deck Clone() => new(this);

		private Deck(Deck original)
		{
			_id = original._id;
			_name = original._name;
			_createdAt = original._createdAt;
			_cardCount = original._cardCount;
			_isPublic = original._isPublic;
			_ownerUsername = original._ownerUsername;
			_tags = original._tags;
			_cards = original._cards;
		}

		/// <summary>
		/// Supports var (id, name, created, count, isPublic, owner, tags, cards) = deck; the
		/// outputs follow constructor order.
		/// </summary>
		public void Deconstruct(out long id, out string name, out DateTime createdAt, out int cardCount, out bool isPublic, out string OwnerUsername, out IReadOnlyList<string> tags, out IReadOnlyList<CardEntry> cards)
		{
			id = GetId();
			name = GetName();
			createdAt = GetCreatedAt();
			cardCount = GetCardCount();
			isPublic = GetIsPublic();
			OwnerUsername = this.OwnerUsername;
			tags = GetTags();
			cards = GetCards();
		}
	}
}
