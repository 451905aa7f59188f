/*
 * Mutable record holding an enabled flag, a format, a clause list, two count bounds and a tag
 * list.
 */
namespace App.ArticleScoring;

public sealed record SearchQuery
{
    public bool Enabled { get; set; }

    public FenteRen.Core.Entities.Enums.MtgFormat Format { get; set; }

    /// <summary>
    /// Both lists start empty rather than null; record equality compares them by reference, not by
    /// contents.
    /// </summary>
    public System.Collections.Generic.List<QueryClause> Entries { get; set; } = new System.Collections.Generic.List<QueryClause>();

    public int MinCount { get; set; }

    public int MaxCount { get; set; }

    public System.Collections.Generic.List<string> Tags { get; set; } = new System.Collections.Generic.List<string>();
}
