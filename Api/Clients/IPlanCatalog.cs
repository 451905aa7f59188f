/*
 * Declares two cancellable calls, one returning a PlanInfo and one returning an int from
 * CountPlans.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IPlanCatalog
{
    Task<PlanInfo> GetPlanInfo(CancellationToken cancellationToken = default);

    Task<int> CountPlans(CancellationToken cancellationToken = default);
}
