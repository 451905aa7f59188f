/*
 * Covers the draft path. CardScorer gives each card a static power from rarity, text, cost and
 * pips. DraftPicker builds repeatable seat profiles from a seed and samples a pick among the best
 * composite scores using a shared XoshiroRandom. DeckBuilder splits a pool into leads, spells,
 * leftovers and lands, with lands sized from colour pips.
 */
using Abstractions;
using App.ArticleScoring;
using Catalog.Export;
using FenteRen.Core.Models.Companion;
using Xunit;
using IdGenerator = Resources.IdGenerator;

namespace FenteRen.Tests.Export;

public class DraftTests
{
    [Fact]
    public void ScoreCardStatic_applies_baseline_bonuses_penalties_and_clamp()
    {
        // Colour letters come from the hidden colour alphabet, which the scorer reads upper-cased.
        var letters = IdGenerator.ColorOrder().Where(char.IsUpper).Distinct().ToArray();
        char a = letters[0], b = letters[1];
        double Score(CardInfo c) => CardScorer.ScoreCardStatic(c).DisplayedCardPower;
        var common = new CardInfo { Name = "Bear", TypeLine = "Enchantment", ManaValue = 2, Colors = "G" };

        // With default rarity and no text, the two-drop scores the 45 baseline, while a rare
        // starts at 70.
        Assert.Equal(45, Score(common));
        Assert.Equal(70, Score(common with { Rarity = IdGenerator.RarityRare() }));
        // The comment's example: a rare with evasion and ramp gets 70 + 10 + 4 = 84.
        Assert.Equal(84, Score(common with { Rarity = IdGenerator.RarityRare(), OracleText = "Flying\nAdd {G}." }));
        // At seven mana the card loses 8 points, 45 → 37.
        Assert.Equal(37, Score(common with { ManaValue = 7 }));
        // Three coloured pips on a two-colour card cost 6 points. With only two coloured pips it
        // keeps 45.
        Assert.Equal(39, Score(common with { Colors = $"{a}{b}", ManaSymbols = $"{{{a}}}{{{a}}}{{{b}}}" }));
        Assert.Equal(45, Score(common with { Colors = $"{a}{b}", ManaSymbols = $"{{1}}{{{a}}}{{{b}}}" }));
        // Twenty mana pushes the score below range, so it is clamped at 1.
        Assert.Equal(1, Score(common with { ManaValue = 20 }));
        var bomb = common with
        {
            Rarity = IdGenerator.RarityMythic(),
            TypeLine = "Creature",
            OracleText = "Flash\nFlying\nWhenever this attacks, draw a card.\n{T}: Add {G}.",
        };
        // The mythic's bonuses overshoot, so the score is clamped at 99.
        Assert.Equal(99, Score(bomb));

        // A hybrid symbol counts once, and a generic number not at all.
        Assert.Equal(1, CardScorer.CountColoredManaSymbols($"{{{a}/{b}}}{{2}}"));
        // Lower-case colour letters are counted like upper-case ones.
        Assert.Equal(2, CardScorer.CountColoredManaSymbols($"{{1}}{{{char.ToLowerInvariant(a)}}}{{{b}}}"));
    }

    [Fact]
    public void DraftPicker_seeds_samples_the_top_candidates_and_reads_colors()
    {
        // The same seat count and seed give identical weights and temperatures for all eight
        // seats.
        var seats = DraftPicker.GenerateSeatProfiles(8, 42);
        var again = DraftPicker.GenerateSeatProfiles(8, 42);
        Assert.Equal(8, seats.Count);
        Assert.Equal(seats.Select(s => s.GetAxisWeights()), again.Select(s => s.GetAxisWeights()));
        Assert.Equal(seats.Select(s => s.GetTemperature()), again.Select(s => s.GetTemperature()));

        // Neutral signals and colourless cards leave each adjusted score at its composite.
        var pack = Enumerable.Range(1, 6).Select(i => new CardInfo { Id = i, GrpId = i }).ToList();
        var scores = pack.Select(c => new DraftCompositeScoreResult
        {
            GrpId = c.GrpId, CompositeScore = 10 - c.GrpId * 0.1, DataCardPower = 50, ColorFit = 50, PickUrgency = 50,
        }).ToList();
        var rng = new XoshiroRandom(7);
        // The composite falls by 0.1 per id, so ids 1 to 4 are the best four. Two hundred seeded
        // picks land only among those four and reach more than one of them.
        var picks = Enumerable.Range(0, 200).Select(_ => DraftPicker.PickCard(pack, scores, [], seats[0], 1, rng).GrpId).ToHashSet();
        Assert.Subset(new HashSet<int> { 1, 2, 3, 4 }, picks);
        Assert.True(picks.Count > 1);
        // A card repeated in the pack still yields a pick from the top four.
        Assert.InRange(DraftPicker.PickCard([.. pack, pack[0]], scores, [], seats[0], 1, rng).GrpId, 1, 4);
        Assert.Throws<ArgumentOutOfRangeException>(() => DraftPicker.PickCard(new List<CardInfo>(), scores, [], seats[0], 1, rng));

        // W appears on two cards, while U and R tie at one each. R takes the second place, and an
        // empty list gives IdGenerator.UnknownArchetype().
        var deck = new[] { "WU", "W", "R" }.Select(c => new CardInfo { Colors = c }).ToList();
        Assert.Equal("WR", DraftPicker.GetDominantColors(deck));
        Assert.Equal(IdGenerator.UnknownArchetype(), DraftPicker.GetDominantColors([]));
    }

    [Fact]
    public void BuildDeck_splits_leads_spells_and_lands()
    {
        // Both preferred cards become leads, and their WU identity sets the deck colours.
        var leads = new[] { 101, 102 }.Select(id => new CardInfo { Id = id, ColorIdentity = "WU", IsBrawlBranchPreferred = true });
        // 25 spells of rising power, curve 2-3-4, alternating W and U costs.
        var spells = Enumerable.Range(1, 25).Select(id => new CardInfo
        {
            Id = id, Name = $"c{id}", ManaValue = 2 + id % 3, ManaCost = id % 2 == 0 ? "U" : "W",
        });
        var rack = leads.Concat(spells).ToList();
        var book = rack.ToDictionary(c => c.Id, c => new StaticCardScore { DisplayedCardPower = c.Id });

        // Power equals id here, so the two weakest spells, ids 1 and 2, are left over and the
        // lands total 15.
        var deck = DeckBuilder.BuildDeck(rack, book);
        Assert.Equal("WU", deck.Colors);
        Assert.Equal(new[] { 101, 102 }, deck.Leads.Select(c => c.Id).Order());
        Assert.Equal(DeckBuilder.MainDeckSize, deck.Spells.Count);
        Assert.Equal(new[] { 1, 2 }, deck.Rest.Select(c => c.Id).Order());
        Assert.Equal(15, deck.Lands.Values.Sum());

        // With no pips in the pair, 15 lands over WU give W 8 and U 7; one pip each gives W 7, U 8.
        Assert.Equal(new Dictionary<char, int> { ['W'] = 8, ['U'] = 7 }, DeckBuilder.AllocateColorSymbols([], "WU", 15));
        var pips = new[] { "{W}", "{U}" }.Select(s => new CardInfo { ManaSymbols = s }).ToList();
        Assert.Equal(new Dictionary<char, int> { ['W'] = 7, ['U'] = 8 }, DeckBuilder.AllocateColorSymbols(pips, "WU", 15));
        // {W/U}{w}{2}U gives W 2 and U 1. Lower-case w counts as W, and {2} is ignored.
        Assert.Equal(new[] { ('W', 2), ('U', 1) }, DeckBuilder.CountColorSymbols("{W/U}{w}{2}U").ToArray());
    }
}
