using Resources;

namespace Accounts;

/// <summary>
/// A registered deck with its player and win/loss record.
/// </summary>
public sealed class Deck
{
    [System.Runtime.CompilerServices.SpecialName]
    public int GetEntryNumber()
    {
		return entryNumber;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetEntryNumber(int value)
    {
		this.entryNumber = value;
	}

    /// <summary>
    /// Wins and Losses are separate counters with no bounds check. For example, 3 wins and 1 loss
    /// are stored as those two numbers, with no total or rate kept here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public int GetWins()
    {
		return wins;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetWins(int value)
    {
		this.wins = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public int GetLosses()
    {
		return losses;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetLosses(int value)
    {
		losses = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public global::App.Sideboard.Player GetPlayer()
    {
		return player;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPlayer(global::App.Sideboard.Player value)
    {
		player = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public string GetDeckName()
    {
		return deckName;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetDeckName(string value)
    {
		deckName = value;
	}

    /// <summary>
    /// Null until assigned; unlike DeckName it gets no starting value.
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

    [System.Runtime.CompilerServices.SpecialName]
    public global::System.DateTime GetCreatedAt()
    {
		return createdAt;
	}

    [System.Runtime.CompilerServices.SpecialName]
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
