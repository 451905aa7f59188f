/*
 * Exercises Definition: price band from the initial values, locator parsing from the detail text,
 * equality and hashing that survive ToString, and the summary term checks as the summary changes.
 * The summary is upper-cased, so the first-term check matches without regard to case.
 */
using Xunit;
using Definition = Api.Services.Definition;
using Ids = Resources.IdGenerator;
using Locator = Abstractions.Locator;
using PriceBand = Catalog.Export.PriceBand;

namespace FenteRen.Tests.Core;

public class DefinitionTests
{
    [Fact]
    public void Create_values_once_parses_locator_from_detail_and_searches_summary()
    {
        var summary = "has " + Ids.FirstTerm().ToUpperInvariant();
        var definition = Definition.Create("d1", "Bolt", summary, "  set/123 ", "red", 5);
        Assert.Equal(PriceBand.Mid, definition.GetPriceBand());
        // An empty name yields Unknown even at the same price that gave Mid.
        Assert.Equal(PriceBand.Unknown, Definition.Create("d2", "", summary, "", "red", 5).GetPriceBand());
        definition.SetPrice(50);
        Assert.Equal(PriceBand.Mid, definition.GetPriceBand());

        // The surrounding spaces in the detail are dropped before parsing.
        Assert.Equal(Locator.Parse("set/123"), definition.Locator);
        definition.SetDetail("other");
        Assert.Equal(new Locator("other"), definition.Locator);

        // Printing one of two identical definitions leaves them equal and hashing alike.
        Definition Twin() => Definition.Create("d3", "Bolt", summary, "set/1", "red", 5);
        var printed = Twin();
        // Printing first shows that ToString leaves equality and the hash unchanged.
        _ = printed.ToString();
        Assert.Equal(printed.GetHashCode(), Twin().GetHashCode());
        Assert.Equal(Twin(), printed);

        Assert.True(definition.HasFirstTerm());
        Assert.False(definition.HasSecondTerm());
        definition.SetSummary(Ids.SecondTerm());
        Assert.True(definition.HasSecondTerm());
        Assert.False(definition.HasFirstTerm());
        // A null summary makes the check false instead of throwing.
        definition.SetSummary(null!);
        Assert.False(definition.HasFirstTerm());
    }
}
