/*
 * Checks DeckZones' zone predicates: matching ignores case, Sideboard is not main, commander
 * counts for main, sideboard or commander, and the commander alias is accepted in upper case.
 */
using Xunit;
using DeckZones = Accounts.DeckZones;
using Ids = Resources.IdGenerator;

namespace FenteRen.Tests.Core;

public class DeckZonesTests
{
    [Fact]
    public void Zone_checks_ignore_case_and_commander_takes_the_alias()
    {
        Assert.True(DeckZones.IsMain("main"));
        Assert.False(DeckZones.IsMain("Sideboard"));
        Assert.True(DeckZones.IsMainSideboardOrCommander("commander"));
        Assert.False(DeckZones.IsMainSideboardOrCommander("Maybe"));
        Assert.True(DeckZones.IsCommanderZone("COMMANDER"));
        Assert.True(DeckZones.IsCommanderZone(Ids.CommanderAlias().ToUpperInvariant()));
        Assert.False(DeckZones.IsCommanderZone("Main"));
    }
}
