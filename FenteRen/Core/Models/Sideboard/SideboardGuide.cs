using FenteRen.Core.Entities.Enums;

namespace FenteRen.Core.Models.Sideboard;

/// <summary>A sideboard guide: one plan per opponent matchup.</summary>
public sealed class SideboardGuideResponse
{
    public List<MatchupPlan>? MatchupPlans { get; set; }
}

/// <summary>The swaps for one opponent: the user's own cards in and out, and the generated ones.</summary>
public sealed class MatchupPlan
{
    public string? OpponentArchetype { get; set; }
    public string? OpponentDeckName { get; set; }
    public List<SideboardChange>? UserCardsIn { get; set; }
    public List<SideboardChange>? UserCardsOut { get; set; }
    public List<SideboardChange>? CardsIn { get; set; }
    public List<SideboardChange>? CardsOut { get; set; }
}

/// <summary>A card brought in or taken out, with the note of the override rule that set it.</summary>
public sealed class SideboardChange
{
    public string CardName { get; set; } = string.Empty;
    public int Quantity { get; set; }
    public bool UserOverride { get; set; }
    public string? OverrideNote { get; set; }
}

/// <summary>A player's rule for one card; a blank MatchupName applies it to every matchup.</summary>
public sealed class SideboardOverrideRule
{
    public string? MatchupName { get; set; }
    public string CardName { get; set; } = string.Empty;
    public SideboardOverrideAction Action { get; set; }
    public int Quantity { get; set; }
    public string? Note { get; set; }
}

// Named by ISideboardService's signatures with no member read; each in its plainest form.
public class SideboardGuideRequest { }
public class DeckImportResult { }
public class DeckInput { }
