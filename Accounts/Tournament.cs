/*
 * Holds one tournament's settings, timing and its player and round collections. Each get/set pair
 * stores its value as given, and no member checks one field against another, so maxPlayers,
 * entryLimit, roundCount and the size of the rounds collection can disagree. Both collections
 * start empty and are handed out by reference, so callers change them in place. A round's
 * SetTournament and this Rounds collection are kept separately, and both must be set for a round
 * and its tournament to point at each other.
 */
using Resources;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public sealed class Tournament
{
    public int GetMaxPlayers()
    {
		return maxPlayers;
	}

    public void SetMaxPlayers(int value)
    {
		maxPlayers = value;
	}

    public string GetCode()
    {
		return code;
	}

    public void SetCode(string value)
    {
		code = value;
	}

    public string GetSlug()
    {
		return slug;
	}

    public void SetSlug(string value)
    {
		slug = value;
	}

    public global::FenteRen.Core.Entities.Enums.MtgFormat GetFormat()
    {
		return format;
	}

    public void SetFormat(global::FenteRen.Core.Entities.Enums.MtgFormat value)
    {
		format = value;
	}

    public global::System.DateTime GetStartDate()
    {
		return startDate;
	}

    public void SetStartDate(global::System.DateTime value)
    {
		startDate = value;
	}

    public string GetVenue()
    {
		return venue;
	}

    public void SetVenue(string value)
    {
		venue = value;
	}

    public global::FenteRen.Core.Entities.Enums.EventType GetEventType()
    {
		return eventType;
	}

    public void SetEventType(global::FenteRen.Core.Entities.Enums.EventType value)
    {
		eventType = value;
	}

    public string? Description
    {
        get
        {
			return description;
		}
        set
        {
			description = value;
		}
    }

    /// <summary>
    /// entryLimit is nullable, so null is a separate state from zero. A new tournament returns null
    /// until a limit is set.
    /// </summary>
    public int? GetEntryLimit()
    {
		return entryLimit;
	}

    public void SetEntryLimit(int? value)
    {
		entryLimit = value;
	}

    public int GetRoundCount()
    {
		return roundCount;
	}

    public void SetRoundCount(int value)
    {
		roundCount = value;
	}

    public global::System.DateTime GetCreatedAt()
    {
		return createdAt;
	}

    public void SetCreatedAt(global::System.DateTime value)
    {
		createdAt = value;
	}

    public global::System.DateTime GetUpdatedAt()
    {
		return updatedAt;
	}

    public void SetUpdatedAt(global::System.DateTime value)
    {
		// updatedAt changes only through this setter; none of the other setters touch it.
		updatedAt = value;
	}

    /// <summary>
    /// Elements are App.Bindings.CardSearchQuery instances. The stored reference is returned, so
    /// adding to it changes this tournament.
    /// </summary>
    public global::System.Collections.Generic.ICollection<global::App.Bindings.CardSearchQuery> GetPlayers()
    {
		return players;
	}

    public void SetPlayers(global::System.Collections.Generic.ICollection<global::App.Bindings.CardSearchQuery> value)
    {
		players = value;
	}

    public global::System.Collections.Generic.ICollection<global::Accounts.Round> GetRounds()
    {
		return rounds;
	}

    public void SetRounds(global::System.Collections.Generic.ICollection<global::Accounts.Round> value)
    {
		rounds = value;
	}

    private int maxPlayers;

    private string code = IdGenerator.wat();

    private string slug = IdGenerator.wat();

    /// <summary>
    /// format and eventType have no initializer and hold the zero value of their enum type until
    /// set.
    /// </summary>
    private global::FenteRen.Core.Entities.Enums.MtgFormat format;

    /// <summary>
    /// startDate has no initializer, so it stays DateTime.MinValue until set, unlike createdAt and
    /// updatedAt, which read the clock at construction.
    /// </summary>
    private global::System.DateTime startDate;

    private string venue = IdGenerator.wat();

    private string? description;

    private global::FenteRen.Core.Entities.Enums.EventType eventType;

    private global::System.Nullable<int> entryLimit;

    private int roundCount;

    private global::System.DateTime createdAt = global::System.DateTime.UtcNow;

    private global::System.DateTime updatedAt = global::System.DateTime.UtcNow;

    private global::System.Collections.Generic.ICollection<global::App.Bindings.CardSearchQuery> players = new global::System.Collections.Generic.List<global::App.Bindings.CardSearchQuery>();

    private global::System.Collections.Generic.ICollection<global::Accounts.Round> rounds = new global::System.Collections.Generic.List<global::Accounts.Round>();
}
