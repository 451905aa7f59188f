/*
 * Describes a listing row with publication flags and counters. Only PublishedAt has a default, and
 * it is set at construction.
 */
namespace App.Documents;

public sealed class Listing2
{
    public long Id { get; set; }
    public int Revision { get; set; }
    public string? Title { get; set; }
    public string? Slug { get; set; }
    public string? Summary { get; set; }
    public int Rank { get; set; }
    public int Views { get; set; }
    public bool IsPublished { get; set; }
    public bool IsFeatured { get; set; }
    public string? Label { get; set; }
    public DateTime PublishedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Unlike the other documents, this is nullable, so a listing can exist without one.
    /// </summary>
    public Article? Account { get; set; }
}
