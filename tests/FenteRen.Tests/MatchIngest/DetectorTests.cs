/*
 * Checks how EventTypeDetector reads event types from descriptions and how LeagueParser picks a
 * league number from candidate strings.
 */
using App.MatchIngest;
using FenteRen.Core.Entities.Enums;
using Xunit;

namespace FenteRen.Tests.MatchIngest;

public class DetectorTests
{
    [Fact]
    public void ResolveFromDescription_puts_Premodern_before_Modern_and_Sealed_before_Limited()
    {
        // "Premodern" contains "modern" and "Limited Sealed" holds both words, so the more
        // specific type must win; case is ignored and blank gives Unknown.
        Assert.Equal(EventType.Premodern, EventTypeDetector.ResolveFromDescription("Premodern League"));
        Assert.Equal(EventType.Modern, EventTypeDetector.ResolveFromDescription("modern challenge"));
        Assert.Equal(EventType.Sealed, EventTypeDetector.ResolveFromDescription("Limited Sealed"));
        Assert.Equal(EventType.Limited, EventTypeDetector.ResolveFromDescription("Limited Draft"));
        Assert.Equal(EventType.Unknown, EventTypeDetector.ResolveFromDescription(" "));
    }

    [Fact]
    public void ExtractLeagueNumber_takes_the_first_candidate_with_a_league_token()
    {
        // Null, empty and league-less candidates are skipped. Extra spaces after League are
        // allowed, but the number needs a "#", so "League 7" yields null.
        Assert.Equal("324184080", LeagueParser.ExtractLeagueNumber([null, "", "Friendly", "league  #324184080 x", "League #7"]));
        Assert.Null(LeagueParser.ExtractLeagueNumber(["League 7", null]));
    }
}
