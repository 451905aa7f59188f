/*
 * Listing data whose Label and Note default to Resources.IdGenerator values for each instance,
 * while Name, Code and Stock may stay null.
 */
namespace Accounts;

public sealed class Listing
{
    public int Position { get; set; }

    public string Label { get; set; } = Resources.IdGenerator.wat();

    public string? Name { get; set; }

    public string Note { get; set; } = Resources.IdGenerator.wat();

    public string? Code { get; set; }

    public double Weight { get; set; }

    public double Volume { get; set; }

    public long? Stock { get; set; }
}
