/*
 * A single card line in a deck, with its count, name, position, zone code and owner.
 */
namespace Accounts;

public sealed class DeckEntry
{
    public int Quantity { get; set; }
    public int Total { get; set; }

    public string Name { get; set; } = string.Empty;
    public string? Notes { get; set; }

    public int Position { get; set; }

    /// <summary>
    /// Entries fall in the main zone unless a zone code is set.
    /// </summary>
    public string Code { get; set; } = DeckZones.MainZone;

    public Account? Owner { get; set; }
}
