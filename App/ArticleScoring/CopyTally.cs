/*
 * Mutable set of integer counters plus a string-keyed count map; the counters start at zero and
 * the map starts empty.
 */
namespace App.ArticleScoring;

public sealed class CopyTally
{
    public int Copies { get; set; }

    public int Foils { get; set; }

    public int Sold { get; set; }

    public int Held { get; set; }

    public int Damaged { get; set; }

    public int Proxies { get; set; }

    public int Sealed { get; set; }

    public int Reserved { get; set; }

    public int Signed { get; set; }

    /// <summary>
    /// Initialized to an empty dictionary, so callers can add entries without a null check.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, int> Lookup { get; set; } = new System.Collections.Generic.Dictionary<string, int>();
}
