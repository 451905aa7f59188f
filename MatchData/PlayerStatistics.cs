/*
 * Holds one set of per-player counters and summary figures as a mutable object whose properties
 * each read and write their own private field without checks. Field initializers at the end set
 * the starting state on construction. Title, Code and Slug each get their own NewId() result, the
 * integer counters, Weight and Rank start at 0, the flags start false, CreatedAt takes the current
 * UTC time, and the nullable figures start null. Nothing here computes any figure from another, so
 * the counters and summary values agree only if the code that fills them keeps them consistent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using FenteRen.Core.Entities.Enums;

namespace MatchData;

/// <summary>
/// Sealed and built through the implicit parameterless constructor. Id is a long that stays 0 until
/// assigned, since no initializer sets it.
/// </summary>
public sealed class PlayerStatistics
{
    public long Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    public string Title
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

    public string Code
    {
        get
        {
            return code;
        }

        set
        {
            code = value;
        }
    }

    public string Slug
    {
        get
        {
            return slug;
        }

        set
        {
            slug = value;
        }
    }

    public int Rank
    {
        get
        {
            return rank;
        }
        set
        {
            rank = value;
        }
    }

    public bool IsActive
    {
        get
        {
            return isActive;
        }
        set
        {
            isActive = value;
        }
    }

    public int Score
    {
        get
        {
            return score;
        }
        set
        {
            score = value;
        }
    }

    public int Cost
    {
        get
        {
            return cost;
        }
        set
        {
            cost = value;
        }
    }

    public int Power
    {
        get
        {
            return power;
        }
        set
        {
            power = value;
        }
    }

    public int Toughness
    {
        get
        {
            return toughness;
        }
        set
        {
            toughness = value;
        }
    }

    public int Mana
    {
        get
        {
            return mana;
        }
        set
        {
            mana = value;
        }
    }

    /// <summary>
    /// Hits and Misses are separate counts, and no ratio is derived from them here, so Ratio stays
    /// null unless a caller assigns it.
    /// </summary>
    public int Hits
    {
        get
        {
            return hits;
        }
        set
        {
            hits = value;
        }
    }

    public int Misses
    {
        get
        {
            return misses;
        }
        set
        {
            misses = value;
        }
    }

    /// <summary>
    /// These counters start at 0 and are never incremented by this class; their values come only
    /// from callers.
    /// </summary>
    public int Kills
    {
        get
        {
            return kills;
        }
        set
        {
            kills = value;
        }
    }

    public int Deaths
    {
        get
        {
            return deaths;
        }
        set
        {
            deaths = value;
        }
    }

    public int Assists
    {
        get
        {
            return assists;
        }
        set
        {
            assists = value;
        }
    }

    public int Sacrifices
    {
        get
        {
            return sacrifices;
        }
        set
        {
            sacrifices = value;
        }
    }

    public int Blockers
    {
        get
        {
            return blockers;
        }
        set
        {
            blockers = value;
        }
    }

    public int Attackers
    {
        get
        {
            return attackers;
        }
        set
        {
            attackers = value;
        }
    }

    public int Lands
    {
        get
        {
            return lands;
        }
        set
        {
            lands = value;
        }
    }

    public int Spells
    {
        get
        {
            return spells;
        }
        set
        {
            spells = value;
        }
    }

    public int Creatures
    {
        get
        {
            return creatures;
        }
        set
        {
            creatures = value;
        }
    }

    /// <summary>
    /// Low, Median, High, Minimum, Maximum and Average start null, so an unset figure can be told
    /// apart from a real 0. No ordering such as Low &lt;= Median &lt;= High is checked.
    /// </summary>
    public int? Low
    {
        get
        {
            return low;
        }
        set
        {
            low = value;
        }
    }

    public int? Median
    {
        get
        {
            return median;
        }
        set
        {
            median = value;
        }
    }

    public int? High
    {
        get
        {
            return high;
        }
        set
        {
            high = value;
        }
    }

    public int? Minimum
    {
        get
        {
            return minimum;
        }
        set
        {
            minimum = value;
        }
    }

    public int? Maximum
    {
        get
        {
            return maximum;
        }
        set
        {
            maximum = value;
        }
    }

    /// <summary>
    /// Average is stored as int? while Mean is double?, and the two are assigned independently.
    /// </summary>
    public int? Average
    {
        get
        {
            return average;
        }
        set
        {
            average = value;
        }
    }

    public double? Mean
    {
        get
        {
            return mean;
        }
        set
        {
            mean = value;
        }
    }

    /// <summary>
    /// StdDev and Variance are stored separately; the class never derives one from the other, so
    /// they agree only if both are assigned consistently.
    /// </summary>
    public double? StdDev
    {
        get
        {
            return stdDev;
        }
        set
        {
            stdDev = value;
        }
    }

    public double? Variance
    {
        get
        {
            return variance;
        }
        set
        {
            variance = value;
        }
    }

    public double? Ratio
    {
        get
        {
            return ratio;
        }
        set
        {
            ratio = value;
        }
    }

    public int Weight
    {
        get
        {
            return weight;
        }
        set
        {
            weight = value;
        }
    }

    /// <summary>
    /// IsLocked is only a stored flag. None of the setters in this class check it, so a locked
    /// instance can still be changed.
    /// </summary>
    public bool IsLocked
    {
        get
        {
            return isLocked;
        }
        set
        {
            isLocked = value;
        }
    }

    /// <summary>
    /// Holds the UTC time taken when the object was created, until a caller assigns another value.
    /// </summary>
    public DateTime CreatedAt
    {
        get
        {
            return createdAt;
        }
        set
        {
            createdAt = value;
        }
    }

    private long id;

    /// <summary>
    /// Title, Code and Slug each call NewId separately, so their starting values come from three
    /// separate calls.
    /// </summary>
    private string title = Resources.IdGenerator.NewId();

    private string code = Resources.IdGenerator.NewId();

    private string slug = Resources.IdGenerator.NewId();

    /// <summary>
    /// These explicit zeros match the int default; they make the starting state visible but change
    /// no behaviour.
    /// </summary>
    private int rank = 0;

    private bool isActive = false;

    private int score = 0;

    private int cost = 0;

    private int power = 0;

    private int toughness = 0;

    private int mana = 0;

    private int hits = 0;

    private int misses = 0;

    private int kills = 0;

    private int deaths = 0;

    private int assists = 0;

    private int sacrifices = 0;

    private int blockers = 0;

    private int attackers = 0;

    private int lands = 0;

    private int spells = 0;

    private int creatures = 0;

    private int? low;

    private int? median;

    private int? high;

    private int? minimum;

    private int? maximum;

    private int? average;

    private double? mean;

    private double? stdDev;

    private double? variance;

    private double? ratio;

    private int weight = 0;

    private bool isLocked = false;

    private System.DateTime createdAt = System.DateTime.UtcNow;
}
