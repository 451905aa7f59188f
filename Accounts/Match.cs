/*
 * Holds one match with scoring values, a time limit, optional title and notes, an active flag and
 * its games. Each get/set pair stores its value unchanged, and score and weight are kept side by
 * side without anything here combining them. A new match is active, has no completion time, has a
 * time limit of 80 minutes and has an empty game list.
 */
using Resources;

namespace Accounts;

public sealed class Match
{
    public int GetNumber()
    {
		return number;
	}

    public void SetNumber(int value)
    {
		number = value;
	}

    public string GetLabel()
    {
		return label;
	}

    public void SetLabel(string value)
    {
		label = value;
	}

    public string GetCode()
    {
		return code;
	}

    public void SetCode(string value)
    {
		code = value;
	}

    public double GetScore()
    {
		return score;
	}

    public void SetScore(double value)
    {
		score = value;
	}

    public double GetWeight()
    {
		return weight;
	}

    public void SetWeight(double value)
    {
		weight = value;
	}

    public double GetTimeLimitMinutes()
    {
		return timeLimitMinutes;
	}

    public void SetTimeLimitMinutes(double value)
    {
		timeLimitMinutes = value;
	}

    public string? Title
    {
        get
        {
			return title;
		}
        set
        {
			title = value;
		}
    }

    public string? Notes
    {
        get
        {
			return notes;
		}
        set
        {
			notes = value;
		}
    }

    public bool GetIsActive()
    {
		return isActive;
	}

    public void SetIsActive(bool value)
    {
		isActive = value;
	}

    public global::System.Nullable<global::System.DateTime> GetCompletedAt()
    {
		return completedAt;
	}

    public void SetCompletedAt(global::System.Nullable<global::System.DateTime> value)
    {
		completedAt = value;
	}

    public global::System.DateTime GetCreatedAt()
    {
		return createdAt;
	}

    public void SetCreatedAt(global::System.DateTime value)
    {
		createdAt = value;
	}

    /// <summary>
    /// Returns the stored collection itself, so callers that add or remove games change this match
    /// directly.
    /// </summary>
    public global::System.Collections.Generic.ICollection<global::Accounts.Game> GetGames()
    {
		return games;
	}

    /// <summary>
    /// Swaps in a new collection reference. Games in either collection keep whatever Match they
    /// already point to, because nothing here calls their SetMatch.
    /// </summary>
    public void SetGames(global::System.Collections.Generic.ICollection<global::Accounts.Game> value)
    {
		games = value;
	}

    private int number;

    private string label = IdGenerator.wat();

    private string code = IdGenerator.wat();

    private double score;

    private double weight;

    /// <summary>
    /// The 80.0 default holds only until SetTimeLimitMinutes runs. The value is a double, so a
    /// fractional time such as 82.5 is kept.
    /// </summary>
    private double timeLimitMinutes = 80.0;

    private string? title;

    private string? notes;

    /// <summary>
    /// isActive and completedAt are separate fields. Setting completedAt does not clear isActive,
    /// so a caller finishing a match must set both.
    /// </summary>
    private bool isActive = true;

    private global::System.Nullable<global::System.DateTime> completedAt;

    private global::System.DateTime createdAt = global::System.DateTime.UtcNow;

    private global::System.Collections.Generic.ICollection<global::Accounts.Game> games = new global::System.Collections.Generic.List<global::Accounts.Game>();
}
