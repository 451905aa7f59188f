namespace Accounts;

/// <summary>
/// One game within a match, tied to a seat and a player.
/// </summary>
public sealed class Game
{
    [System.Runtime.CompilerServices.SpecialName]
    public int GetGameNumber()
    {
		return gameNumber;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetGameNumber(int value)
    {
		this.gameNumber = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public int GetPoints()
    {
		return points;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPoints(int value)
    {
		this.points = value;
	}

    /// <summary>
    /// Returns null until SetMatch is called, even though the return type is not marked nullable;
    /// GetPlayer behaves the same way.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public global::Accounts.Match GetMatch()
    {
		return match;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetMatch(global::Accounts.Match value)
    {
		this.match = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public int GetSeatNumber()
    {
		return seatNumber;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSeatNumber(int value)
    {
		this.seatNumber = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public global::App.Sideboard.Player GetPlayer()
    {
		return player;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPlayer(global::App.Sideboard.Player value)
    {
		this.player = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public global::System.DateTime GetPlayedAt()
    {
		return playedAt;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPlayedAt(global::System.DateTime value)
    {
		playedAt = value;
	}

    /// <summary>
    /// Set at construction in UTC, so a game whose time is never assigned reports when the object
    /// was made.
    /// </summary>
    private global::System.DateTime playedAt = global::System.DateTime.UtcNow;

    private int gameNumber;

    private int points;

    private global::Accounts.Match match;

    private int seatNumber;

    private global::App.Sideboard.Player player;
}
