namespace Abstractions;

/// <summary>Where a card definition points, read from its Detail text.</summary>
public sealed record Locator(string Value)
{
    /// <summary>
    /// The locator is the detail text with surrounding white space trimmed; a null detail gives an
    /// empty locator. Two details that differ only in that white space give equal locators.
    /// </summary>
    public static Locator Parse(string? detail) => new((detail ?? "").Trim());
}
