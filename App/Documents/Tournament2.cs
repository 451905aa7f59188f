/*
 * Holds one imported tournament's data behind Get/Set pairs, with Title, Location and Source as
 * auto-properties. Construction fills in an id from IdGenerator and the current UTC time as the
 * import time. Other fields keep their type defaults, or null, until set. The tournament owns a
 * list of MatchRecord entries reached through GetMatches.
 */
using Abstractions;
using MatchData;
using FenteRen.Core.Entities.Enums;
using Resources;

namespace App.Documents;

public sealed class Tournament2
{
    private int _playerCount;
    private GamePlatform _platform;
    private MtgFormat _format;
    private EventType _eventType;
    private DateTime _startDate;
    /// <summary>
    /// The end date and player cap are nullable, so null is stored and returned as is and stays
    /// distinct from any date or from 0.
    /// </summary>
    private DateTime? _endDate;
    private int? _maxPlayers;
    private UserAccount _organizer = null!;
    /// <summary>
    /// Each new instance draws an id from IdGenerator.NewId() at construction, and SetExternalId
    /// overwrites it.
    /// </summary>
    private string _externalId = IdGenerator.NewId();
    /// <summary>
    /// Stamped with DateTime.UtcNow at construction time, so the value is in UTC rather than local
    /// time.
    /// </summary>
    private DateTime _importedAt = DateTime.UtcNow;
    private ICollection<MatchRecord> _matches = new List<MatchRecord>();

    public int GetPlayerCount() => _playerCount;
    public void SetPlayerCount(int value) => _playerCount = value;

    public string GetExternalId() => _externalId;
    public void SetExternalId(string value) => _externalId = value;

    public GamePlatform GetPlatform() => _platform;
    public void SetPlatform(GamePlatform value) => _platform = value;

    public MtgFormat GetFormat() => _format;
    public void SetFormat(MtgFormat value) => _format = value;

    public EventType GetEventType() => _eventType;
    public void SetEventType(EventType value) => _eventType = value;

    public string Title { get; set; } = null!;
    public string Location { get; set; } = null!;

    public DateTime GetStartDate() => _startDate;
    public void SetStartDate(DateTime value) => _startDate = value;

    public DateTime? GetEndDate() => _endDate;
    public void SetEndDate(DateTime? value) => _endDate = value;

    public DateTime GetImportedAt() => _importedAt;
    public void SetImportedAt(DateTime value) => _importedAt = value;

    public int? GetMaxPlayers() => _maxPlayers;
    public void SetMaxPlayers(int? value) => _maxPlayers = value;

    public UserAccount GetOrganizer() => _organizer;
    public void SetOrganizer(UserAccount value) => _organizer = value;

    /// <summary>
    /// Returns the list itself, not a copy, so items that callers add or remove change this
    /// tournament's matches. SetMatches replaces the whole list and stores null if given null.
    /// </summary>
    public ICollection<MatchRecord> GetMatches() => _matches;
    public void SetMatches(ICollection<MatchRecord> value) => _matches = value;

    public ImportSource Source { get; set; } = null!;
}
