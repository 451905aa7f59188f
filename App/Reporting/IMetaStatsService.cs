/*
 * Declares cancellable meta statistics queries. Several take a day window that defaults to 90, and
 * several take a result count that defaults to 10 or 5.
 */
using Abstractions;
using Accounts;
using FenteRen.Core.Entities.Enums;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IMetaStatsService
{
    /// <summary>
    /// Returns a plain int, as do the two count calls after it.
    /// </summary>
    Task<int> GetStatsOverview(CancellationToken cancellationToken = default);

    Task<int> CountMetaSnapshots(CancellationToken cancellationToken = default);

    Task<int> CountCachedMetas(CancellationToken cancellationToken = default);

    Task<IEnumerable<CardListing>> GetCardUsageTrend(string cardName, int days = 90, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes an MtgFormat, while GetTopCards below takes the format as a string.
    /// </summary>
    Task<IEnumerable<CardPrice>> GetFormatMetaShare(MtgFormat format, int days = 90, CancellationToken cancellationToken = default);

    Task<IEnumerable<CardStat>> GetFormatCardStats(MtgFormat format, string archetype, int days = 90, CancellationToken cancellationToken = default);

    /// <summary>
    /// Omitting count passes 10. The result is a single DeckList.
    /// </summary>
    Task<DeckList> GetTopDecks(int count = 10, CancellationToken cancellationToken = default);

    Task<IEnumerable<CardFilter>> GetTopCards(string format, int count = 10, CancellationToken cancellationToken = default);

    Task<PriceSnapshot> GetDeckTrend(string deckName, CancellationToken cancellationToken = default);

    /// <summary>
    /// Omitting count passes 5.
    /// </summary>
    Task<IReadOnlyList<DeckFormatEntry>> GetArchetypeHistory(string archetype, int count = 5, CancellationToken cancellationToken = default);
}
