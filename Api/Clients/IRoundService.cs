/*
 * Declares three cancellable calls that return StockLevels, a Parcel for a string round
 * identifier, and an unnamed pair of integers.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IRoundService
{
    Task<StockLevels> GetRoundList(CancellationToken cancellationToken = default);

    Task<Parcel> GetRoundDetails(string roundId, CancellationToken cancellationToken = default);

    Task<(int, int)> GetRoundTotals(CancellationToken cancellationToken = default);
}
