/*
 * Describes a deck as a whole, with its title, format, commander, author, slug and creator.
 */
using FenteRen.Core.Entities.Enums;

namespace Accounts;

public sealed class DeckSummary
{
    public int Size { get; set; }
    public int Rank { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    public MtgFormat Format { get; set; }
    public string CommanderName { get; set; } = string.Empty;
    public string Author { get; set; } = string.Empty;
    public string Slug { get; set; } = string.Empty;
    /// <summary>
    /// Set to the UTC time at construction, so loaded records must overwrite it.
    /// </summary>
    public System.DateTime Created { get; set; } = System.DateTime.UtcNow;
    public Account? Creator { get; set; }
}
