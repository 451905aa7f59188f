/*
 * Declares two cancellable trend queries that take an MtgFormat and a start DateTime.
 */
using FenteRen.Core.Entities.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IFormatTrendService
{
    /// <summary>
    /// Omitting weeks passes 12. GetFormatTrendItems below defaults count to 20 instead and returns
    /// a read-only list of TrendItem.
    /// </summary>
    Task<ReportRequest> GetFormatTrend(MtgFormat format, DateTime since, int weeks = 12, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<TrendItem>> GetFormatTrendItems(MtgFormat format, DateTime since, int count = 20, CancellationToken cancellationToken = default);
}
