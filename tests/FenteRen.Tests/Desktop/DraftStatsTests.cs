/*
 * Checks DraftStats: null falls back to Default, unknown and repeated keys drop, short lists are
 * topped up to four, and HeaderFor gives an empty header for unknown keys.
 */
using FenteRen.Desktop.ViewModels;
using Xunit;

namespace FenteRen.Tests.Desktop;

public class DraftStatsTests
{
    [Fact]
    public void Normalize_falls_back_filters_caps_and_orders()
    {
        Assert.Equal(DraftStats.Default, DraftStats.Normalize(null));
        Assert.Equal(["composite", "power", "winrate", "playrate"],
            DraftStats.Normalize(["winrate", "bogus", "winrate", "composite"]));
        // Five valid keys are cut to the first four given, so composite drops, and then they are
        // put in a fixed order.
        Assert.Equal(["power", "winrate", "colorfit", "urgency"],
            DraftStats.Normalize(["urgency", "colorfit", "winrate", "power", "composite"]));
        Assert.Equal("", DraftStats.HeaderFor("bogus"));
    }
}
