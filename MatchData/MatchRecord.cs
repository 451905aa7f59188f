/*
 * Holds one match's data as a mutable object. Each property reads and writes its own private field
 * with no validation, conversion or side effect, so reading a property returns exactly the value
 * last assigned. Four fields get starting values from initializers at the end of the class, which
 * run on every construction before any property is set; the rest start at their type defaults. The
 * object references an account, two DeckRecord entries, a Deck3, a Tournament2 and a list of
 * Match2 items, and no code here keeps these consistent with the scalar fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Abstractions;
using Accounts;
using App.Documents;
using FenteRen.Core.Entities.Enums;

namespace MatchData;

/// <summary>
/// Sealed, with only the implicit parameterless constructor, so callers create an instance with new
/// and fill it through the property setters; any combination of values, including ones that
/// contradict each other, is stored as given.
/// </summary>
public sealed class MatchRecord
{
    /// <summary>
    /// Starts at 0 because nothing initializes it, and the class never assigns it.
    /// </summary>
    private int number;

    private GamePlatform platform;

    private int? eventId;

    private MtgFormat format;

    private EventType eventKind;

    /// <summary>
    /// Has no initializer, so it holds null until EventName is assigned, even though the property
    /// type is a non-nullable string.
    /// </summary>
    private string eventName;

    private int round;

    private int? tableNumber;

    private string? playerOneName;

    private string? playerTwoName;

    private int? seat;

    /// <summary>
    /// Result, Wins and Losses are stored separately, and no code here derives one from the others;
    /// for example, Wins 2 and Losses 1 can sit beside any GameResult value.
    /// </summary>
    private GameResult result;

    private int wins;

    private int losses;

    private bool? isVerified;

    /// <summary>
    /// StartedAt, EndedAt and Duration are independent. EndedAt may stay null, no order between the
    /// two times is checked, and Duration is not computed from them.
    /// </summary>
    private DateTime startedAt;

    private DateTime? endedAt;

    private bool isImported;

    private string? notes;

    private int? turns;

    private double duration;

    private bool isRanked;

    private bool isOnline;

    private string? region;

    private string? language;

    private string? source;

    /// <summary>
    /// The related objects below are plain references that may be null. Setting one does not update
    /// any id field or the other side of the relation.
    /// </summary>
    private UserAccount? player;

    private Deck3? venue;

    private Tournament2? opponent;

    private DeckRecord? submitter;

    private DeckRecord? reviewer;

    public int Number
    {
        get
        {
            return number;
        }
        set
        {
            number = value;
        }
    }

    /// <summary>
    /// Reads the label field. An initializer fills it with Resources.IdGenerator.NewId() when the
    /// object is created, so a new record has a label even if this setter is never called.
    /// </summary>
    public string Label
    {
        get
        {
            return label;
        }
        set
        {
            label = value;
        }
    }

    public GamePlatform Platform
    {
        get
        {
            return platform;
        }
        set
        {
            platform = value;
        }
    }

    public int? EventId
    {
        get
        {
            return eventId;
        }
        set
        {
            eventId = value;
        }
    }

    public MtgFormat Format
    {
        get
        {
            return format;
        }
        set
        {
            format = value;
        }
    }

    public EventType EventKind
    {
        get
        {
            return eventKind;
        }
        set
        {
            eventKind = value;
        }
    }

    public string EventName
    {
        get
        {
            return eventName;
        }
        set
        {
            eventName = value;
        }
    }

    public int Round
    {
        get
        {
            return round;
        }
        set
        {
            round = value;
        }
    }

    public int? TableNumber
    {
        get
        {
            return tableNumber;
        }
        set
        {
            tableNumber = value;
        }
    }

    public string? PlayerOneName
    {
        get
        {
            return playerOneName;
        }
        set
        {
            playerOneName = value;
        }
    }

    public string? PlayerTwoName
    {
        get
        {
            return playerTwoName;
        }
        set
        {
            playerTwoName = value;
        }
    }

    public int? Seat
    {
        get
        {
            return seat;
        }
        set
        {
            seat = value;
        }
    }

    public GameResult Result
    {
        get
        {
            return result;
        }
        set
        {
            result = value;
        }
    }

    public int Wins
    {
        get
        {
            return wins;
        }
        set
        {
            wins = value;
        }
    }

    public int Losses
    {
        get
        {
            return losses;
        }
        set
        {
            losses = value;
        }
    }

    public bool? IsVerified
    {
        get
        {
            return isVerified;
        }
        set
        {
            isVerified = value;
        }
    }

    public DateTime StartedAt
    {
        get
        {
            return startedAt;
        }
        set
        {
            startedAt = value;
        }
    }

    public DateTime? EndedAt
    {
        get
        {
            return endedAt;
        }
        set
        {
            endedAt = value;
        }
    }

    /// <summary>
    /// Starts as DataQuality.Partial, and no setter here raises or lowers it when other fields
    /// change.
    /// </summary>
    public DataQuality Quality
    {
        get
        {
            return quality;
        }
        set
        {
            quality = value;
        }
    }

    public bool IsImported
    {
        get
        {
            return isImported;
        }
        set
        {
            isImported = value;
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

    public int? Turns
    {
        get
        {
            return turns;
        }
        set
        {
            turns = value;
        }
    }

    public double Duration
    {
        get
        {
            return duration;
        }
        set
        {
            duration = value;
        }
    }

    public bool IsRanked
    {
        get
        {
            return isRanked;
        }
        set
        {
            isRanked = value;
        }
    }

    public bool IsOnline
    {
        get
        {
            return isOnline;
        }
        set
        {
            isOnline = value;
        }
    }

    public string? Region
    {
        get
        {
            return region;
        }
        set
        {
            region = value;
        }
    }

    public string? Language
    {
        get
        {
            return language;
        }
        set
        {
            language = value;
        }
    }

    public string? Source
    {
        get
        {
            return source;
        }
        set
        {
            source = value;
        }
    }

    /// <summary>
    /// Reports the UTC time captured at construction. None of the other setters refresh it, so it
    /// changes only when this property is assigned directly.
    /// </summary>
    public DateTime UpdatedAt
    {
        get
        {
            return updatedAt;
        }
        set
        {
            updatedAt = value;
        }
    }

    public UserAccount? Player
    {
        get
        {
            return player;
        }

        set
        {
            player = value;
        }
    }

    public Deck3? Venue
    {
        get
        {
            return venue;
        }
        set
        {
            venue = value;
        }
    }

    public Tournament2? Opponent
    {
        get
        {
            return opponent;
        }
        set
        {
            opponent = value;
        }
    }

    public DeckRecord? Submitter
    {
        get
        {
            return submitter;
        }
        set
        {
            submitter = value;
        }
    }

    public DeckRecord? Reviewer
    {
        get
        {
            return reviewer;
        }
        set
        {
            reviewer = value;
        }
    }

    /// <summary>
    /// Starts as an empty List, so games can be added to a fresh record without first assigning a
    /// collection; the setter replaces the whole collection with the one given.
    /// </summary>
    public ICollection<App.Documents.Match2> Games
    {
        get
        {
            return games;
        }

        set
        {
            games = value;
        }
    }

    /// <summary>
    /// Each construction calls NewId once, so every record gets the result of its own call rather
    /// than a shared value.
    /// </summary>
    private string label = Resources.IdGenerator.NewId();

    private DataQuality quality = FenteRen.Core.Entities.Enums.DataQuality.Partial;

    /// <summary>
    /// DateTime.UtcNow gives a value whose Kind is Utc, taken once when the field initializer runs.
    /// </summary>
    private DateTime updatedAt = System.DateTime.UtcNow;

    private ICollection<App.Documents.Match2> games = new System.Collections.Generic.List<App.Documents.Match2>();
}
