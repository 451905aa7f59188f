/*
 * Records one game within a match: its number, points, seat, player and play time, with a
 * back-reference to the owning Match. Setting the match here does not add the game to that match's
 * Games collection, so both sides must be set for them to agree.
 */
namespace Accounts;

public sealed class Game
{
    public int GetGameNumber()
    {
		return gameNumber;
	}

    public void SetGameNumber(int value)
    {
		this.gameNumber = value;
	}

    public int GetPoints()
    {
		return points;
	}

    public void SetPoints(int value)
    {
		this.points = value;
	}

    public global::Accounts.Match GetMatch()
    {
		return match;
	}

    public void SetMatch(global::Accounts.Match value)
    {
		this.match = value;
	}

    public int GetSeatNumber()
    {
		return seatNumber;
	}

    public void SetSeatNumber(int value)
    {
		this.seatNumber = value;
	}

    public global::App.Sideboard.Player GetPlayer()
    {
		return player;
	}

    public void SetPlayer(global::App.Sideboard.Player value)
    {
		this.player = value;
	}

    public global::System.DateTime GetPlayedAt()
    {
		return playedAt;
	}

    public void SetPlayedAt(global::System.DateTime value)
    {
		playedAt = value;
	}

    /// <summary>
    /// Set from DateTime.UtcNow when the object is built, not when the game is played, unless
    /// SetPlayedAt overwrites it.
    /// </summary>
    private global::System.DateTime playedAt = global::System.DateTime.UtcNow;

    private int gameNumber;

    private int points;

    private global::Accounts.Match match;

    private int seatNumber;

    private global::App.Sideboard.Player player;
}
