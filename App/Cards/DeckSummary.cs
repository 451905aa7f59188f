/*
 * Summarizes a deck with its id, name, creation time, card count, public, featured and locked
 * flags, owner and tags, but no card entries. Every field except the owner has a setter, and the
 * owner is set only by the constructor or an object initializer. Equality, hashing, Clone and
 * Deconstruct all cover the nine fields in constructor order. ToString writes them after
 * Resources.IdGenerator text through PrintMembers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Cards
{
	/// <summary>
	/// Summary of a user's deck.
	/// </summary>
	public sealed class DeckSummary : IEquatable<DeckSummary>
	{
		private long _id;
		private string _name;
		private DateTime _createdAt;
		private int _cardCount;
		private bool _isPublic;
		private bool _isFeatured;
		private bool _isLocked;
		/// <summary>
		/// This field is readonly, so after construction only the init accessor of OwnerUsername,
		/// used in an object initializer, can replace it.
		/// </summary>
		private readonly string _ownerUsername;
		private IReadOnlyList<string> _tags;

		/// <summary>
		/// Nothing is validated here: the tags list reference is stored without copying, and null
		/// strings or a negative card count are accepted.
		/// </summary>
		public DeckSummary(long id, string name, DateTime createdAt, int cardCount, bool isPublic, bool isFeatured, bool isLocked, string OwnerUsername, IReadOnlyList<string> tags)
		{
			_id = id;
			_name = name;
			_createdAt = createdAt;
			_cardCount = cardCount;
			_isPublic = isPublic;
			_isFeatured = isFeatured;
			_isLocked = isLocked;
			_ownerUsername = OwnerUsername;
			_tags = tags;
		}

		private Type EqualityContract => typeof(DeckSummary);

		public long GetId() => _id;

		public void SetId(long id) => _id = id;

		public string GetName() => _name;

		public void SetName(string name) => _name = name;

		public DateTime GetCreatedAt() => _createdAt;

		public void SetCreatedAt(DateTime createdAt) => _createdAt = createdAt;

		/// <summary>
		/// The count is stored, not computed, and this type holds no card entries to check it
		/// against.
		/// </summary>
		public int GetCardCount() => _cardCount;

		public void SetCardCount(int cardCount) => _cardCount = cardCount;

		public bool GetIsPublic() => _isPublic;

		public void SetIsPublic(bool isPublic) => _isPublic = isPublic;

		public bool GetIsFeatured() => _isFeatured;

		public void SetIsFeatured(bool isFeatured) => _isFeatured = isFeatured;

		public bool GetIsLocked() => _isLocked;

		/// <summary>
		/// Each setter changes the hash code, so a summary must not be changed while it is a key in
		/// a dictionary or hash set.
		/// </summary>
		public void SetIsLocked(bool isLocked) => _isLocked = isLocked;

		public string OwnerUsername
		{
			get => _ownerUsername;
			init => _ownerUsername = value;
		}

		public IReadOnlyList<string> GetTags() => _tags;

		public void SetTags(IReadOnlyList<string> tags) => _tags = tags;

		public override string ToString()
		{
			var stringBuilder = new StringBuilder();
			// The text is this prefix, then the members, one space and a closing brace.
			// PrintMembers always returns true, so the space is always written.
			_ = stringBuilder.Append(Resources.IdGenerator.ykb());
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
			// Throws InsufficientExecutionStackException rather than overflowing the stack when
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
			_ = builder.Append(Resources.IdGenerator.ykf());
			_ = builder.Append(GetIsFeatured().ToString());
			_ = builder.Append(Resources.IdGenerator.ykg());
			_ = builder.Append(GetIsLocked().ToString());
			_ = builder.Append(Resources.IdGenerator.ykh());
			_ = builder.Append(OwnerUsername);
			_ = builder.Append(Resources.IdGenerator.yki());
			// The tags list is appended through StringBuilder.Append(object), which writes the
			// list's own ToString result.
			_ = builder.Append(GetTags());
			return true;
		}

		public static bool operator !=(DeckSummary? left, DeckSummary? right) => !(left == right);

		public static bool operator ==(DeckSummary? left, DeckSummary? right) => ReferenceEquals(left, right) || (left is not null && left.Equals(right));

		public override int GetHashCode()
			=> ((((((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
				+ EqualityComparer<long>.Default.GetHashCode(_id)) * -1521134295
				+ EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295
				+ EqualityComparer<DateTime>.Default.GetHashCode(_createdAt)) * -1521134295
				+ EqualityComparer<int>.Default.GetHashCode(_cardCount)) * -1521134295
				+ EqualityComparer<bool>.Default.GetHashCode(_isPublic)) * -1521134295
				+ EqualityComparer<bool>.Default.GetHashCode(_isFeatured)) * -1521134295
				+ EqualityComparer<bool>.Default.GetHashCode(_isLocked)) * -1521134295
				+ EqualityComparer<string>.Default.GetHashCode(_ownerUsername)) * -1521134295
				+ EqualityComparer<IReadOnlyList<string>>.Default.GetHashCode(_tags);

		public override bool Equals(object? obj) => Equals(obj as DeckSummary);

		public bool Equals(DeckSummary? other)
		{
			// The && chain stops at the first field that differs, so two summaries that differ
			// only in isLocked are unequal. Tags are compared with the list's own Equals, not item
			// by item.
			return ReferenceEquals(this, other) || (other is not null &&
				EqualityContract == other.EqualityContract &&
				EqualityComparer<long>.Default.Equals(_id, other._id) &&
				EqualityComparer<string>.Default.Equals(_name, other._name) &&
				EqualityComparer<DateTime>.Default.Equals(_createdAt, other._createdAt) &&
				EqualityComparer<int>.Default.Equals(_cardCount, other._cardCount) &&
				EqualityComparer<bool>.Default.Equals(_isPublic, other._isPublic) &&
				EqualityComparer<bool>.Default.Equals(_isFeatured, other._isFeatured) &&
				EqualityComparer<bool>.Default.Equals(_isLocked, other._isLocked) &&
				EqualityComparer<string>.Default.Equals(_ownerUsername, other._ownerUsername) &&
				EqualityComparer<IReadOnlyList<string>>.Default.Equals(_tags, other._tags));
		}

		/// <summary>
		/// The clone gets the same tags reference, so it equals the original and sees later changes
		/// made to that list through another reference.
		/// </summary>
		public DeckSummary Clone() => new(this);

		private DeckSummary(DeckSummary original)
		{
			_id = original._id;
			_name = original._name;
			_createdAt = original._createdAt;
			_cardCount = original._cardCount;
			_isPublic = original._isPublic;
			_isFeatured = original._isFeatured;
			_isLocked = original._isLocked;
			_ownerUsername = original._ownerUsername;
			_tags = original._tags;
		}

		/// <summary>
		/// Supports var (id, name, created, count, isPublic, isFeatured, isLocked, owner, tags) =
		/// summary; the outputs come through the getters.
		/// </summary>
		public void Deconstruct(out long id, out string name, out DateTime createdAt, out int cardCount, out bool isPublic, out bool isFeatured, out bool isLocked, out string OwnerUsername, out IReadOnlyList<string> tags)
		{
			id = GetId();
			name = GetName();
			createdAt = GetCreatedAt();
			cardCount = GetCardCount();
			isPublic = GetIsPublic();
			isFeatured = GetIsFeatured();
			isLocked = GetIsLocked();
			OwnerUsername = this.OwnerUsername;
			tags = GetTags();
		}
	}
}
