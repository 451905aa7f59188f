/*
 * Declares one cancellable asynchronous call that returns a DashboardInfo.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IDashboardService
{
    Task<DashboardInfo> GetDashboard(CancellationToken cancellationToken = default);
}
