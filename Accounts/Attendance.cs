/*
 * Holds one attendance record tying a player to a seat, a status and a comment, each reachable
 * through a get/set pair that stores the value unchecked. A new instance starts with status Going,
 * seat zero, no player, a comment from IdGenerator.wat() and both timestamps read from the clock.
 */
using Resources;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public sealed class Attendance
{
    public int GetId()
    {
		return id;
	}

    public void SetId(int value)
    {
		this.id = value;
	}

    public string GetComment()
    {
		return comment;
	}

    public void SetComment(string value)
    {
		this.comment = value;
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

    public global::FenteRen.Core.Entities.Enums.AttendanceStatus GetStatus()
    {
		return status;
	}

    public void SetStatus(global::FenteRen.Core.Entities.Enums.AttendanceStatus value)
    {
		status = value;
	}

    public global::System.DateTime GetCheckedInAt()
    {
		return checkedInAt;
	}

    public void SetCheckedInAt(global::System.DateTime value)
    {
		checkedInAt = value;
	}

    public global::System.DateTime GetUpdatedAt()
    {
		return updatedAt;
	}

    public void SetUpdatedAt(global::System.DateTime value)
    {
		updatedAt = value;
	}

    private int id;

    private string comment = IdGenerator.wat();

    private int seatNumber;

    /// <summary>
    /// Null until SetPlayer is called; nothing here creates a player.
    /// </summary>
    private global::App.Sideboard.Player player;

    private global::FenteRen.Core.Entities.Enums.AttendanceStatus status = global::FenteRen.Core.Entities.Enums.AttendanceStatus.Going;

    /// <summary>
    /// Field initializers run in declaration order, so checkedInAt and updatedAt each read
    /// DateTime.UtcNow separately and may differ by a few ticks. Other setters do not refresh
    /// either of them.
    /// </summary>
    private global::System.DateTime checkedInAt = global::System.DateTime.UtcNow;

    private global::System.DateTime updatedAt = global::System.DateTime.UtcNow;
}
