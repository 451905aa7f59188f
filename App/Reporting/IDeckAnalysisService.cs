/*
 * Declares three cancellable calls that return PlayerStats, a list of TradeOffer for an
 * AnalysisRequest, and a list of CardListing for a MatchupRequest.
 */
using Catalog;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IDeckAnalysisService
{
    Task<PlayerStats> GetDeckStats(CancellationToken cancellationToken = default);
    Task<List<TradeOffer>> AnalyzeDecks(AnalysisRequest request, CancellationToken cancellationToken = default);
    Task<List<CardListing>> AnalyzeMatchups(MatchupRequest request, CancellationToken cancellationToken = default);
}
