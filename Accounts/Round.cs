/*
 * Holds one tournament round: its number, expected match count, name, label, comment, start time
 * and an optional owning Tournament. Values pass straight through the get/set pairs, and name,
 * label and comment start from separate IdGenerator.wat() calls.
 */
using Resources;

namespace Accounts;

public sealed class Round
{
    public int GetNumber()
    {
		return number;
	}

    public void SetNumber(int value)
    {
		this.number = value;
	}

    /// <summary>
    /// matchCount is a stored number that callers set; nothing here derives it from actual matches.
    /// </summary>
    public int GetMatchCount()
    {
		return matchCount;
	}

    public void SetMatchCount(int value)
    {
		this.matchCount = value;
	}

    public string GetName()
    {
		return name;
	}

    public void SetName(string value)
    {
		this.name = value;
	}

    public string GetLabel()
    {
		return label;
	}

    public void SetLabel(string value)
    {
		this.label = value;
	}

    public string GetComment()
    {
		return comment;
	}

    public void SetComment(string value)
    {
		comment = value;
	}

    public global::System.DateTime GetStartedAt()
    {
		return startedAt;
	}

    public void SetStartedAt(global::System.DateTime value)
    {
		startedAt = value;
	}

    /// <summary>
    /// Null on a new round. Setting it does not add this round to the tournament's Rounds
    /// collection.
    /// </summary>
    public global::Accounts.Tournament? GetTournament()
    {
		return tournament;
	}

    public void SetTournament(global::Accounts.Tournament? value)
    {
		tournament = value;
	}

    private int number;

    private int matchCount;

    private string name = IdGenerator.wat();

    private string label = IdGenerator.wat();

    private string comment = IdGenerator.wat();

    private global::System.DateTime startedAt = global::System.DateTime.UtcNow;

    private global::Accounts.Tournament? tournament;
}
