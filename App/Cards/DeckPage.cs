/*
 * Carries one page of DeckSummary results with a more-pages flag and a total count, as a mutable
 * object with value equality over those three fields. Clone and Deconstruct pass the same three
 * values on, the list by reference. ToString writes them after Resources.IdGenerator text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Cards
{
	/// <summary>
	/// One page of deck summaries, with whether more pages follow and the total count.
	/// </summary>
	public sealed class DeckPage : IEquatable<DeckPage>
	{
		private IReadOnlyList<DeckSummary> _decks;
		private bool _hasMore;
		private int _totalCount;

		/// <summary>
		/// hasMore and totalCount are stored as given and not derived from decks.Count, so a page
		/// of 20 with totalCount 55 and hasMore false is kept unchanged.
		/// </summary>
		public DeckPage(IReadOnlyList<DeckSummary> decks, bool hasMore, int totalCount)
		{
			_decks = decks;
			_hasMore = hasMore;
			_totalCount = totalCount;
		}

		private Type EqualityContract => typeof(DeckPage);

		public IReadOnlyList<DeckSummary> GetDecks() => _decks;

		public void SetDecks(IReadOnlyList<DeckSummary> decks) => _decks = decks;

		public bool GetHasMore() => _hasMore;

		public void SetHasMore(bool hasMore) => _hasMore = hasMore;

		public int GetTotalCount() => _totalCount;

		public void SetTotalCount(int totalCount) => _totalCount = totalCount;

		public override string ToString()
		{
			var stringBuilder = new StringBuilder();
			_ = stringBuilder.Append(Resources.IdGenerator.yjy());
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
			// Throws InsufficientExecutionStackException rather than overflowing the stack under
			// deep nesting.
			RuntimeHelpers.EnsureSufficientExecutionStack();
			_ = builder.Append(Resources.IdGenerator.yjz());
			// The list is appended through its own ToString, not item by item.
			_ = builder.Append(GetDecks());
			_ = builder.Append(Resources.IdGenerator.yka());
			_ = builder.Append(GetHasMore().ToString());
			_ = builder.Append(Resources.IdGenerator.xgd());
			_ = builder.Append(GetTotalCount().ToString());
			return true;
		}

		public static bool operator !=(DeckPage? left, DeckPage? right) => !(left == right);

		public static bool operator ==(DeckPage? left, DeckPage? right) => ReferenceEquals(left, right) || (left is not null && left.Equals(right));

		public override int GetHashCode()
			=> ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
				+ EqualityComparer<IReadOnlyList<DeckSummary>>.Default.GetHashCode(_decks)) * -1521134295
				+ EqualityComparer<bool>.Default.GetHashCode(_hasMore)) * -1521134295
				+ EqualityComparer<int>.Default.GetHashCode(_totalCount);

		public override bool Equals(object? obj) => Equals(obj as DeckPage);

		public bool Equals(DeckPage? other)
		{
			// The decks list is compared with its own Equals, so two pages holding separate
			// List<DeckSummary> instances with the same items are unequal.
			return ReferenceEquals(this, other) || (other is not null &&
				EqualityContract == other.EqualityContract &&
				EqualityComparer<IReadOnlyList<DeckSummary>>.Default.Equals(_decks, other._decks) &&
				EqualityComparer<bool>.Default.Equals(_hasMore, other._hasMore) &&
				EqualityComparer<int>.Default.Equals(_totalCount, other._totalCount));
		}

		/// <summary>
		/// The clone shares the decks list with the original and so equals it.
		/// </summary>
		public DeckPage Clone() => new(this);

		private DeckPage(DeckPage original)
		{
			_decks = original._decks;
			_hasMore = original._hasMore;
			_totalCount = original._totalCount;
		}

		public void Deconstruct(out IReadOnlyList<DeckSummary> decks, out bool hasMore, out int totalCount)
		{
			decks = GetDecks();
			hasMore = GetHasMore();
			totalCount = GetTotalCount();
		}
	}
}
