using Resources;
using FenteRen.Core.Entities.Enums;

namespace Accounts;

/// <summary>
/// A player's attendance record with status and check-in time.
/// </summary>
public sealed class Attendance
{
    [System.Runtime.CompilerServices.SpecialName]
    public int GetId()
    {
		return id;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetId(int value)
    {
		this.id = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public string GetComment()
    {
		return comment;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetComment(string value)
    {
		this.comment = value;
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

    /// <summary>
    /// Returns null until SetPlayer is called, though the type is not marked nullable.
    /// </summary>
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
    public global::FenteRen.Core.Entities.Enums.AttendanceStatus GetStatus()
    {
		return status;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetStatus(global::FenteRen.Core.Entities.Enums.AttendanceStatus value)
    {
		status = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public global::System.DateTime GetCheckedInAt()
    {
		return checkedInAt;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCheckedInAt(global::System.DateTime value)
    {
		checkedInAt = value;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public global::System.DateTime GetUpdatedAt()
    {
		return updatedAt;
	}

    [System.Runtime.CompilerServices.SpecialName]
    public void SetUpdatedAt(global::System.DateTime value)
    {
		updatedAt = value;
	}

    private int id;

    private string comment = IdGenerator.wat();

    private int seatNumber;

    private global::App.Sideboard.Player player;

    /// <summary>
    /// New records start as Going.
    /// </summary>
    private global::FenteRen.Core.Entities.Enums.AttendanceStatus status = global::FenteRen.Core.Entities.Enums.AttendanceStatus.Going;

    /// <summary>
    /// Filled with the construction time in UTC and never null, so it holds a value whatever the
    /// status. Changing Status updates neither this nor UpdatedAt.
    /// </summary>
    private global::System.DateTime checkedInAt = global::System.DateTime.UtcNow;

    private global::System.DateTime updatedAt = global::System.DateTime.UtcNow;
}
