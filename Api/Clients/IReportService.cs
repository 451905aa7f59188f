/*
 * Declares one cancellable call that takes a ReportRequest and returns a ReportInfo.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IReportService
{
    Task<ReportInfo> GenerateReport(ReportRequest request, CancellationToken cancellationToken = default);
}
