namespace App.Reporting;

/// <summary>A deck split into its main deck and sideboard.</summary>
public class DeckList
{
    /// <summary>
    /// Starts empty, not null, so cards can be added directly.
    /// </summary>
    public List<CardPrice> MainDeck { get; set; } = new List<CardPrice>();

    public List<CardPrice> Sideboard { get; set; } = new List<CardPrice>();
}
