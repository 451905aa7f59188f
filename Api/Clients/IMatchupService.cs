/*
 * Declares one cancellable call that takes a format string, a day count and a minimum match count
 * and returns a read-only list of MatchupRow.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IMatchupService
{
    Task<IReadOnlyList<MatchupRow>> GetMatchups(string format, int days, int minimumMatches, CancellationToken cancellationToken = default);
}
