/*
 * Carries settings for a card printing as a mutable data object with one derived check,
 * IsDefaultKind, which reads Kind afresh each time it is evaluated.
 */
namespace App.Documents;

public class CardPrinting
{
    public long Ticks { get; set; }
    public int Sequence { get; set; }
    public System.Guid Key { get; set; }
    public int Revision { get; set; }
    public bool Active { get; set; } = false;
    public int Priority { get; set; }
    public long Size { get; set; }
    /// <summary>
    /// Kind starts from Resources.IdGenerator.wat(), which is called anew for every constructed
    /// instance.
    /// </summary>
    public string Kind { get; set; } = Resources.IdGenerator.wat();
    public int? Rank { get; set; }
    public string Host { get; set; }
    public string Path { get; set; }
    public string Region { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public int Depth { get; set; }
    public int Weight { get; set; }
    public int Score { get; set; }
    public int Level { get; set; }
    public RetentionPolicy Policy { get; set; }
    public string Author { get; set; }
    public string Endpoint { get; set; }
    public string Channel { get; set; }
    public Schedule Route { get; set; }
    public bool? Enabled { get; set; }
    public int Attempts { get; set; } = 0;
    public System.DateTime Expires { get; set; }
    public OptionSet Options { get; set; }

    /// <summary>
    /// String == is ordinal and case-sensitive, so a Kind that differs from either value only in
    /// letter case yields false.
    /// </summary>
    public bool IsDefaultKind => this.Kind == Resources.IdGenerator.aahx() || this.Kind == Resources.IdGenerator.aahy();
}
