/*
 * Declares one cancellable call that takes a read-only collection of player names and a format
 * string and returns a single PlayerMatch.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IPlayerLookupService
{
    Task<PlayerMatch> LookupPlayers(IReadOnlyCollection<string> playerNames, string format, CancellationToken cancellationToken = default);
}
