/*
 * Immutable record pairing a pattern and a name list with an optional target string, set through
 * the constructor or init accessors.
 */
namespace App.ArticleScoring;

public sealed record RenameRule
{
    /// <summary>
    /// RenameTo defaults to null and is stored in Target, so a rule built without it has no target.
    /// </summary>
    public RenameRule(string pattern, System.Collections.Generic.IReadOnlyList<string> names, string RenameTo = null)
    {
        this.Pattern = pattern;
        this.Names = names;
        this.Target = RenameTo;
    }

    public string Pattern { get; init; }

    public System.Collections.Generic.IReadOnlyList<string> Names { get; init; }

    public string Target { get; init; }

    /// <summary>
    /// Out parameters follow the constructor's order, so a rule deconstructs positionally, as in
    /// var (p, n, t) = rule.
    /// </summary>
    public void Deconstruct(out string pattern, out System.Collections.Generic.IReadOnlyList<string> names, out string RenameTo)
    {
        pattern = this.Pattern;
        names = this.Names;
        RenameTo = this.Target;
    }
}
