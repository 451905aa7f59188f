/*
 * Holds one match's record as private fields behind paired Get/Set methods, plus two
 * auto-properties: Player, a MatchRecord, and Games, the games played. No setter validates or
 * converts anything. Each setter stores the passed value as is, and the matching getter returns it
 * unchanged.
 */
using MatchData;
using FenteRen.Core.Entities.Enums;

namespace App.Documents;

public sealed class Match2
{
    private int _roundNumber;
    private int _tableNumber;
    private int _seatNumber;
    private GameResult _result;
    /// <summary>
    /// Has three states: null, true and false. Null is kept apart from false, so callers must check
    /// HasValue rather than read it as a plain bool.
    /// </summary>
    private bool? _isConfirmed;
    private int? _turnCount;
    private int _durationMinutes;
    private int? _pointsAwarded;
    /// <summary>
    /// The null! only silences nullable warnings. These three strings are null at runtime until
    /// their setters run, so reading them before setting returns null.
    /// </summary>
    private string _playerName = null!;
    private string _opponentName = null!;
    private string _comment = null!;
    /// <summary>
    /// A new match starts at DataQuality.Partial until SetDataQuality changes it.
    /// </summary>
    private DataQuality _dataQuality = DataQuality.Partial;

    public int GetRoundNumber() => _roundNumber;
    public void SetRoundNumber(int value) => _roundNumber = value;

    public int GetTableNumber() => _tableNumber;
    public void SetTableNumber(int value) => _tableNumber = value;

    public int GetSeatNumber() => _seatNumber;
    public void SetSeatNumber(int value) => _seatNumber = value;

    public GameResult GetResult() => _result;
    public void SetResult(GameResult value) => _result = value;

    public bool? GetIsConfirmed() => _isConfirmed;
    public void SetIsConfirmed(bool? value) => _isConfirmed = value;

    public int? GetTurnCount() => _turnCount;
    public void SetTurnCount(int? value) => _turnCount = value;

    public int GetDurationMinutes() => _durationMinutes;
    public void SetDurationMinutes(int value) => _durationMinutes = value;

    public int? GetPointsAwarded() => _pointsAwarded;
    public void SetPointsAwarded(int? value) => _pointsAwarded = value;

    public DataQuality GetDataQuality() => _dataQuality;
    public void SetDataQuality(DataQuality value) => _dataQuality = value;

    public string GetPlayerName() => _playerName;
    public void SetPlayerName(string value) => _playerName = value;

    public string GetOpponentName() => _opponentName;
    public void SetOpponentName(string value) => _opponentName = value;

    public string GetComment() => _comment;
    public void SetComment(string value) => _comment = value;

    public MatchRecord Player { get; set; } = null!;
    /// <summary>
    /// Starts as an empty list, so games can be added without a null check. Game.SetParentMatch
    /// does not add to this list, so the caller must link both sides.
    /// </summary>
    public ICollection<Game> Games { get; set; } = new List<Game>();
}
