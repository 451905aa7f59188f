/*
 * Builds a deck pool from a rack of unbanned cards. Cheap cards vote for a one- or two-color pair
 * weighted by power, and up to two preferred leads that share those colors are set apart. The
 * remaining candidates are sorted so cost-matching, stronger cards come first, and PickSpells
 * fills the 23-card main deck from them along a per-mana-value curve. AllocateColorSymbols then
 * splits the land count over the pair by counted mana symbols. Unchosen cards become the pool's
 * rest list.
 */
namespace Catalog.Export;

using App.ArticleScoring;
using FenteRen.Core.Models.Companion;

public static class DeckBuilder
{
	public const int MainDeckSize = 23;
	public const int FillTarget = 17;
	public const int SpellCap = 15;
	public const int PoolTarget = 18;
	/// <summary>
	/// Cap per rounded mana value (1 to 6). PickAlongCurve lets each bucket hold one card past its
	/// cap.
	/// </summary>
	private static readonly Dictionary<int, int> PowerCurveMaxPerMana = new() { [1] = 1, [2] = 6, [3] = 6, [4] = 4, [5] = 3, [6] = 3 };

	public static ScoredPool BuildDeck(IReadOnlyList<CardInfo> rack, IReadOnlyDictionary<int, StaticCardScore> scoreBook)
	{
		List<CardInfo> rackEligible = rack.Where(c => !c.IsBanned).ToList();
		// A card with no entry in scoreBook counts as power 45.0, the same fallback every ordering
		// below uses.
		string deckColors = ComputeColorPair(rackEligible, c => scoreBook.TryGetValue(c.Id, out StaticCardScore? q)
			? q.DisplayedCardPower : 45.0);
		// Leads must share at least one color with the pair. More shared colors rank first, then
		// power, then Id so ties resolve the same way each run.
		List<CardInfo> leads = rackEligible
			.Where(c => c.IsBrawlBranchPreferred)
			.Select(c => (C: c, Match: GetDistinctColors(c).Count(deckColors.Contains)))
			.Where(x => x.Match > 0)
			.OrderByDescending(x => x.Match)
			.ThenByDescending(x => scoreBook.TryGetValue(x.C.Id, out StaticCardScore? q) ? q.DisplayedCardPower : 45.0)
			.ThenBy(x => x.C.Id)
			.Take(2)
			.Select(x => x.C)
			.ToList();
		HashSet<int> leadIds = leads.Select(c => c.Id).ToHashSet();
		List<CardInfo> spells = PickSpells(rackEligible
		                              .Where(c => !c.IsBrawlBranchPreferred && !leadIds.Contains(c.Id))
		                              .OrderByDescending(c => c.ManaCost.Length == 0 || c.ManaCost.All(deckColors.Contains) ? 1 : 0)
		                              .ThenByDescending(c => scoreBook.TryGetValue(c.Id, out StaticCardScore? q)
			                              ? q.DisplayedCardPower : 45.0)
		                              .ThenBy(c => c.Id)
		                              .ToList(),
		                              c => scoreBook.TryGetValue(c.Id, out StaticCardScore? q) ? q.DisplayedCardPower : 45.0);
		HashSet<int> spellIds = spells.Select(c => c.Id).ToHashSet();
		// Each lead takes one slot from the 17-card fill target, so two leads leave 15 lands. The
		// count never goes below zero.
		int landCount = Math.Max(0, FillTarget - leads.Count);
		Dictionary<char, int> lands = AllocateColorSymbols(spells, deckColors, landCount);
		List<CardInfo> rest = rackEligible.Where(c => !spellIds.Contains(c.Id) && !leadIds.Contains(c.Id))
		                                         .ToList();
		return new ScoredPool(spells, lands, leads, rest, deckColors);
	}

	public static string ComputeColorPair(IReadOnlyList<CardInfo> picks, Func<CardInfo, double> power)
	{
		Dictionary<char, double> votes = [];
		// Only costs of one or two characters vote, and power is split evenly over them. For
		// example, power 60 with cost "WU" adds 30 to W and 30 to U.
		foreach (CardInfo pick in picks.Where(c => c.ManaCost.Length is > 0 and <= 2))
		{
			var weight = power(pick) / pick.ManaCost.Length;
			foreach (char item in pick.ManaCost) votes[item] = votes.GetValueOrDefault(item) + weight;
		}

		// If no card voted, the pair falls back to every color.
		if (!votes.Any()) return ManaColors.All;

		List<KeyValuePair<char, double>> ranked = votes
		                                          .OrderByDescending(kv => kv.Value)
		                                          .ThenBy(kv => kv.Key)
		                                          .ToList();
		// Equal vote totals are ordered by color character, so the result is deterministic.
		return ranked.Count == 1 ? ranked[0].Key.ToString() : $"{ranked[0].Key}{ranked[1].Key}";
	}

	private static bool IsInLegalPool(CardInfo card) => EdhColorPool.IsLegalColorPool(card.ColorPool, ManaColors.LegalPool);

	private static List<CardInfo> PickSpells(
		List<CardInfo> candidates,
		Func<CardInfo, double> power)
	{
		var inPool = candidates.Where(IsInLegalPool)
		                        .ToList();
		var outOfPool = candidates.Where(c => !IsInLegalPool(c))
		                      .ToList();
		// Legal-pool cards fill at most 15 slots first. Out-of-pool cards may fill the rest of the
		// 23.
		var first = PickAlongCurve(inPool, Math.Min(SpellCap, inPool.Count), power);
		var second = PickAlongCurve(outOfPool,
		                            MainDeckSize - first.Count,
		                            power);
		var combined = first.Concat(second).ToList();
		if (combined.Count < MainDeckSize)
		{
			var unpickedInPool = Unpicked(inPool, first)
			                   .OrderByDescending(power)
			                   .ToList();
			var unpickedOutOfPool = Unpicked(outOfPool, second)
			                    .OrderByDescending(power)
			                    .ToList();
			// Top-up order: the best unpicked legal-pool cards until legal-pool picks reach 18,
			// then all unpicked out-of-pool cards, then the remaining legal-pool cards, cut to the
			// gap. With 15 first picks, up to 3 legal-pool cards lead the top-up.
			var leftover = unpickedInPool.Take(Math.Max(0, PoolTarget - first.Count))
			                            .Concat(unpickedOutOfPool)
			                            .Concat(unpickedInPool.Skip(Math.Max(0, PoolTarget - first.Count)))
			                            .Take(MainDeckSize - combined.Count);
			combined.AddRange(leftover);
		}

		return combined.OrderBy(c => c.ManaValue).ThenBy(c => c.Name).ToList();
	}

	private static List<CardInfo> Unpicked(List<CardInfo> cards, List<CardInfo> picked)
	{
		// Each occurrence in picked removes one matching occurrence from cards, by CardInfo
		// equality, and cards keeps its order.
		Dictionary<CardInfo, int> unused = [];
		foreach (var c in picked) unused[c] = unused.GetValueOrDefault(c) + 1;

		List<CardInfo> remaining = [];
		foreach (CardInfo card in cards)
		{
			if (unused.TryGetValue(card, out var left) && left > 0)
				unused[card] = left - 1;
			else
				remaining.Add(card);
		}

		return remaining;
	}

	public static string GetDistinctColors(CardInfo c)
	{
		string s = c.ColorIdentity;
		if (string.IsNullOrEmpty(s)) return ManaColors.All;
		return new string(s.Where(ManaColors.Chars.Contains).Distinct().ToArray());
	}

	private static List<CardInfo> PickAlongCurve(List<CardInfo> cards, int count, Func<CardInfo, double> power)
	{
		var used = new List<CardInfo>(count);
		var perMana = new Dictionary<int, int>();
		var spillovers = new List<CardInfo>();
		foreach (var c in cards)
		{
			if (used.Count >= count)
				break;
			// Rounding uses .NET's default to-even mode, so 2.5 lands in bucket 2. Mana value 0
			// goes to bucket 1 and 7 or more to bucket 6.
			var b = Math.Clamp((int)Math.Round(c.ManaValue), 1, 6);
			var cap = PowerCurveMaxPerMana.GetValueOrDefault(b, 2);
			var got = perMana.GetValueOrDefault(b);
			// A card is deferred only when its bucket already holds cap+1 and at least four slots
			// are still open. Once three or fewer remain, the curve is ignored. With cap 1, a
			// third 1-drop is deferred while fewer than count-3 are picked.
			if (got >= cap + 1 && used.Count < count - 3)
				spillovers.Add(c);
			else
			{
				used.Add(c);
				perMana[b] = got + 1;
			}
		}

		// Deferred cards fill any open slots in their input order.
		foreach (var c in spillovers)
		{
			if (used.Count >= count)
				break;
			used.Add(c);
		}

		return used.OrderBy(c => c.ManaValue).ThenBy(c => c.Name).ToList();
	}

	public static Dictionary<char, int> AllocateColorSymbols(IReadOnlyList<CardInfo> spells, string colors, int total)
	{
		var lands = new Dictionary<char, int>();
		if (total <= 0)
			return lands;
		// With no colors, every land goes to W.
		if (colors.Length == 0)
		{
			lands['W'] = total;
			return lands;
		}

		// Symbols of colors outside the pair are ignored.
		var pips = colors.ToDictionary(c => c, _ => 0.0);
		foreach (var card in spells)
			foreach (var (color, count) in CountColorSymbols(card.ManaSymbols))
				if (pips.ContainsKey(color))
					pips[color] += count;
		var totalPips = pips.Values.Sum();
		if (totalPips <= 0)
		{
			// Without pips the split is even and the remainder goes to the first color: 17 over
			// "WU" gives W 9 and U 8.
			var even = total / colors.Length;
			foreach (var c in colors)
				lands[c] = even;
			lands[colors[0]] += total - even * colors.Length;
			return lands;
		}

		var assigned = 0;
		foreach (var c in colors)
		{
			// Rounding can overshoot or undershoot. Splitting 15 evenly over two colors rounds 7.5
			// to 8 each, and the correction below takes one back from the top color.
			var n = (int)Math.Round(total * pips[c] / totalPips);
			lands[c] = n;
			assigned += n;
		}

		var major = pips.OrderByDescending(kv => kv.Value).First().Key;
		lands[major] += total - assigned;
		// A negative correction is clamped to zero, so the sum can then exceed total.
		if (lands[major] < 0)
			lands[major] = 0;
		return lands;
	}

	public static IEnumerable<(char Color, int Count)> CountColorSymbols(string manaSymbols)
	{
		if (string.IsNullOrEmpty(manaSymbols))
			yield break;
		var counts = new Dictionary<char, int>();
		var inBrace = false;
		List<char> brace = [];
		// Only letters inside braces count, case-insensitively. A group counts each color once, so
		// "{W}{W}" gives W 2, but a repeated letter within one group counts once.
		foreach (char ch in manaSymbols)
			if (ch == '{')
			{
				inBrace = true;
				brace.Clear();
			}
			else if (ch == '}')
			{
				inBrace = false;
				foreach (var c in brace.Distinct())
					counts[c] = counts.GetValueOrDefault(c) + 1;
			}
			else if (inBrace)
			{
				var u = char.ToUpperInvariant(ch);
				if (ManaColors.Chars.Contains(u))
					brace.Add(u);
			}

		foreach (var kv in counts)
			yield return (kv.Key, kv.Value);
	}
}
