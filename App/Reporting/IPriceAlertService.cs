/*
 * Declares cancellable price alert calls keyed by a string user identifier or an integer alert
 * identifier, plus three parameterless counts.
 */
using Accounts;
using FenteRen.Core.Entities.Enums;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IPriceAlertService
{
    /// <summary>
    /// If the optional arguments are omitted, kind is Threshold, percentChange is null, windowDays
    /// is 7 and foil is false. targetPrice and percentChange are decimals.
    /// </summary>
    Task<PriceAlertResult> CreatePriceAlert(string userId, string cardName, PriceAlertType alertType, decimal targetPrice, PriceAlertDirection direction, PriceAlertKind kind = PriceAlertKind.Threshold, decimal? percentChange = default, int windowDays = 7, bool foil = false, CancellationToken cancellationToken = default);

    /// <summary>
    /// includeInactive defaults to false. The results are CardSet items.
    /// </summary>
    Task<IEnumerable<CardSet>> GetPriceAlerts(string userId, bool includeInactive = false, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes only the alert and user identifiers and carries no new values.
    /// </summary>
    Task UpdatePriceAlert(int alertId, string userId, CancellationToken cancellationToken = default);

    Task<PriceAlertSummary> GetPriceAlertSummary(string userId, CancellationToken cancellationToken = default);

    Task<int> CountActiveAlerts(CancellationToken cancellationToken = default);
    Task<int> CountTriggeredAlerts(CancellationToken cancellationToken = default);
    Task<int> CountExpiredAlerts(CancellationToken cancellationToken = default);
}
