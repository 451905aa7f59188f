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
	/// Cap per rounded mana value (1 to 6). FramePowerPick lets each bucket hold one card past its
	/// cap.
	/// </summary>
	private static readonly Dictionary<int, int> PowerCurveMaxPerMana = new() { [1] = 1, [2] = 6, [3] = 6, [4] = 4, [5] = 3, [6] = 3 };

	public static ScoredPool BuildDeck(IReadOnlyList<CardInfo> rack, IReadOnlyDictionary<int, StaticCardScore> scoreBook)
	{
		List<CardInfo> rackEligible = rack.Where(c => !c.IsBanned).ToList();
		// Cards missing from scoreBook count as power 45, here and in every ordering below.
		string displayColors = ComputeColorPair(rackEligible, c => scoreBook.TryGetValue(c.Id, out StaticCardScore? q)
			? q.DisplayedCardPower : 45.0);
		// Takes up to two preferred lead cards that share the most colours with the pair. Ties go
		// to higher power, then to lower Id.
		List<CardInfo> hybrid = rackEligible
			.Where(c => c.IsBrawlBranchPreferred)
			.Select(c => (C: c, Match: GetDistinctColors(c).Count(displayColors.Contains)))
			.Where(x => x.Match > 0)
			.OrderByDescending(x => x.Match)
			.ThenByDescending(x => scoreBook.TryGetValue(x.C.Id, out StaticCardScore? q) ? q.DisplayedCardPower : 45.0)
			.ThenBy(x => x.C.Id)
			.Take(2)
			.Select(x => x.C)
			.ToList();
		HashSet<int> keysOnBoard = hybrid.Select(c => c.Id).ToHashSet();
		List<CardInfo> hybridFiltered = FrameConsistencyPick(rackEligible
		                              .Where(c => !c.IsBrawlBranchPreferred && !keysOnBoard.Contains(c.Id))
		                              .OrderByDescending(c => c.ManaCost.Length == 0 || c.ManaCost.All(displayColors.Contains) ? 1 : 0)
		                              .ThenByDescending(c => scoreBook.TryGetValue(c.Id, out StaticCardScore? q)
			                              ? q.DisplayedCardPower : 45.0)
		                              .ThenBy(c => c.Id)
		                              .ToList(),
		                              c => scoreBook.TryGetValue(c.Id, out StaticCardScore? q) ? q.DisplayedCardPower : 45.0);
		HashSet<int> gapBoard = hybridFiltered.Select(c => c.Id).ToHashSet();
		// Lands left after the leads: with two leads, 17 - 2 = 15.
		int colFill = Math.Max(0, 17 - hybrid.Count);
		Dictionary<char, int> framePipColors = AllocateColorSymbols(hybridFiltered, displayColors, colFill);
		// Eligible cards picked as neither a lead nor a spell.
		List<CardInfo> colFallbackSet = rackEligible.Where(c => !gapBoard.Contains(c.Id) && !keysOnBoard.Contains(c.Id))
		                                         .ToList();
		return new ScoredPool(hybridFiltered, framePipColors, hybrid, colFallbackSet, displayColors);
	}

	public static string ComputeColorPair(IReadOnlyList<CardInfo> picks, Func<CardInfo, double> power)
	{
		Dictionary<char, double> unary = [];
		// Only costs of one or two symbols vote, and power is split per symbol. Power 60 with cost
		// WU adds 30 to W and 30 to U.
		foreach (CardInfo pick in picks.Where(c => c.ManaCost.Length is > 0 and <= 2))
		{
			var weight = power(pick) / pick.ManaCost.Length;
			foreach (char item in pick.ManaCost) unary[item] = unary.GetValueOrDefault(item) + weight;
		}

		if (!unary.Any()) return ManaColors.All;

		List<KeyValuePair<char, double>> ranked = unary
		                                          .OrderByDescending(kv => kv.Value)
		                                          .ThenBy(kv => kv.Key)
		                                          .ToList();
		// Ties go to the lower char. A single voting colour is returned alone.
		return ranked.Count == 1 ? ranked[0].Key.ToString() : $"{ranked[0].Key}{ranked[1].Key}";
	}

	private static bool IsValidUnaryEdhrec(CardInfo card) => EdhColorPool.IsLegalColorPool(card.ColorPool, ManaColors.LegalPool);

	private static List<CardInfo> FrameConsistencyPick(
		List<CardInfo> frameEng,
		Func<CardInfo, double> power)
	{
		var frameCore = frameEng.Where(IsValidUnaryEdhrec)
		                        .ToList();
		var edhOnly = frameEng.Where(c => !IsValidUnaryEdhrec(c))
		                      .ToList();
		// Legal-pool cards fill at most 15 slots, and the other cards fill the rest up to 23.
		var first = FramePowerPick(frameCore, Math.Min(15, frameCore.Count), power);
		var second = FramePowerPick(edhOnly,
		                            MainDeckSize - first.Count,
		                            power);
		var combined = first.Concat(second).ToList();
		if (combined.Count < MainDeckSize)
		{
			var fullFromFrame = FramePreferredPick(frameCore, first)
			                   .OrderByDescending(power)
			                   .ToList();
			var fullFromEdhrec = FramePreferredPick(edhOnly, second)
			                    .OrderByDescending(power)
			                    .ToList();
			// A shortfall first takes unpicked legal cards until 18 legal are in, then other
			// cards, then the remaining legal ones. With 12 legal already picked, six more legal
			// cards come first.
			var leftover = fullFromFrame.Take(Math.Max(0, 18 - first.Count))
			                            .Concat(fullFromEdhrec)
			                            .Concat(fullFromFrame.Skip(Math.Max(0, 18 - first.Count)))
			                            .Take(MainDeckSize - combined.Count);
			combined.AddRange(leftover);
		}

		return combined.OrderBy(c => c.ManaValue).ThenBy(c => c.Name).ToList();
	}

	private static List<CardInfo> FramePreferredPick(List<CardInfo> a, List<CardInfo> b)
	{
		// Each occurrence in b removes one matching occurrence from a, by CardInfo equality, and a
		// keeps its order.
		Dictionary<CardInfo, int> unused = [];
		foreach (var c in b) unused[c] = unused.GetValueOrDefault(c) + 1;

		List<CardInfo> usableA = [];
		foreach (CardInfo card in a)
		{
			if (unused.TryGetValue(card, out var left) && left > 0)
				unused[card] = left - 1;
			else
				usableA.Add(card);
		}

		return usableA;
	}

	public static string GetDistinctColors(CardInfo c)
	{
		string s = c.ColorIdentity;
		if (string.IsNullOrEmpty(s)) return ManaColors.All;
		return new string(s.Where(ManaColors.Chars.Contains).Distinct().ToArray());
	}

	private static List<CardInfo> FramePowerPick(List<CardInfo> cards, int count, Func<CardInfo, double> power)
	{
		var used = new List<CardInfo>(count);
		var perMana = new Dictionary<int, int>();
		var spillovers = new List<CardInfo>();
		foreach (var c in cards)
		{
			if (used.Count >= count)
				break;
			// Math.Round rounds halves to even, so a mana value of 2.5 lands in bucket 2.
			var b = Math.Clamp((int)Math.Round(c.ManaValue), 1, 6);
			var cap = PowerCurveMaxPerMana.GetValueOrDefault(b, 2);
			var got = perMana.GetValueOrDefault(b);
			// A card is deferred only when its bucket already holds cap + 1 and more than three
			// slots remain. The last three slots ignore the caps.
			if (got >= cap + 1 && used.Count < count - 3)
				spillovers.Add(c);
			else
			{
				used.Add(c);
				perMana[b] = got + 1;
			}
		}

		// Deferred cards fill the remaining slots in input order.
		foreach (var c in spillovers)
		{
			if (used.Count >= count)
				break;
			used.Add(c);
		}

		return used.OrderBy(c => c.ManaValue).ThenBy(c => c.Name).ToList();
	}

	public static Dictionary<char, int> AllocateColorSymbols(IReadOnlyList<CardInfo> frames, string edhColors, int total)
	{
		var homes = new Dictionary<char, int>();
		if (total <= 0)
			return homes;
		if (edhColors.Length == 0)
		{
			homes['W'] = total;
			return homes;
		}

		var unary = edhColors.ToDictionary(c => c, _ => 0.0);
		foreach (var card in frames)
			foreach (var (color, count) in CountColorSymbols(card.ManaSymbols))
				if (unary.ContainsKey(color))
					unary[color] += count;
		var totalUnary = unary.Values.Sum();
		if (totalUnary <= 0)
		{
			// With no pips in the pair, lands split evenly and the remainder goes to the first
			// colour: 15 over WU gives W 8 and U 7.
			var even = total / edhColors.Length;
			foreach (var c in edhColors)
				homes[c] = even;
			homes[edhColors[0]] += total - even * edhColors.Length;
			return homes;
		}

		var assigned = 0;
		foreach (var c in edhColors)
		{
			var n = (int)Math.Round(total * unary[c] / totalUnary);
			homes[c] = n;
			assigned += n;
		}

		// Rounding can overshoot, so the colour with the most pips absorbs the difference, floored
		// at 0. With 15 lands and one pip each, W and U both round to 8, and W drops to 7.
		var major = unary.OrderByDescending(kv => kv.Value).First().Key;
		homes[major] += total - assigned;
		if (homes[major] < 0)
			homes[major] = 0;
		return homes;
	}

	public static IEnumerable<(char Color, int Count)> CountColorSymbols(string identityPipsOnly)
	{
		// Each braced symbol counts each colour once, ignoring case, so {W/U} adds one to W and
		// one to U. Text outside braces is ignored.
		if (string.IsNullOrEmpty(identityPipsOnly))
			yield break;
		var alloc = new Dictionary<char, int>();
		var inBrace = false;
		List<char> brace = [];
		foreach (char ch in identityPipsOnly)
			if (ch == '{')
			{
				inBrace = true;
				brace.Clear();
			}
			else if (ch == '}')
			{
				inBrace = false;
				foreach (var c in brace.Distinct())
					alloc[c] = alloc.GetValueOrDefault(c) + 1;
			}
			else if (inBrace)
			{
				var u = char.ToUpperInvariant(ch);
				if (ManaColors.Chars.Contains(u))
					brace.Add(u);
			}

		foreach (var kv in alloc)
			yield return (kv.Key, kv.Value);
	}
}
