/*
 * Declares one cancellable call that returns a TournamentInfo.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IStatisticsService
{
    Task<TournamentInfo> GetStatistics(CancellationToken cancellationToken = default);
}
