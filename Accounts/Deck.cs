/*
 * Records one deck entry, with its player, deck name, list and a win/loss tally, through get/set
 * pairs that store values as given. Wins and losses are independent counters, and nothing here
 * totals them or keeps them non-negative.
 */
using Resources;

namespace Accounts;

public sealed class Deck
{
    public int GetEntryNumber()
    {
		return entryNumber;
	}

    public void SetEntryNumber(int value)
    {
		this.entryNumber = value;
	}

    public int GetWins()
    {
		return wins;
	}

    public void SetWins(int value)
    {
		this.wins = value;
	}

    public int GetLosses()
    {
		return losses;
	}

    public void SetLosses(int value)
    {
		losses = value;
	}

    public global::App.Sideboard.Player GetPlayer()
    {
		return player;
	}

    public void SetPlayer(global::App.Sideboard.Player value)
    {
		player = value;
	}

    public string GetDeckName()
    {
		return deckName;
	}

    public void SetDeckName(string value)
    {
		deckName = value;
	}

    /// <summary>
    /// Declared nullable, and its backing field has no initializer, so a new deck reports null here
    /// until a list is assigned.
    /// </summary>
    public string? DeckList
    {
        get
        {
			return deckList;
		}
        set
        {
			deckList = value;
		}
    }

    public global::System.DateTime GetCreatedAt()
    {
		return createdAt;
	}

    public void SetCreatedAt(global::System.DateTime value)
    {
		createdAt = value;
	}

    private int entryNumber;

    private int wins;

    private int losses;

    private global::App.Sideboard.Player player;

    private string deckName = IdGenerator.wat();

    private string deckList;

    private global::System.DateTime createdAt = global::System.DateTime.UtcNow;
}
