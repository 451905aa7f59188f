/*
 * Declares cancellable rating queries, most keyed by an integer player identifier, plus a paged
 * GameRecord query driven by a RatingQuery.
 */
using App.Sideboard;
using Catalog;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IPlayerRatingService
{
    /// <summary>
    /// Takes a MatchLog and returns a MatchupInfo, the same type that GetRatingInfo returns for a
    /// player identifier.
    /// </summary>
    Task<MatchupInfo> GetRating(MatchLog matchLog, CancellationToken cancellationToken = default);

    Task<PagedResult<GameRecord>> GetRatingPage(RatingQuery query, CancellationToken cancellationToken = default);

    Task<EventSummary> GetRatingSnapshot(int playerId, CancellationToken cancellationToken = default);

    Task<MatchupInfo> GetRatingInfo(int playerId, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<int>> GetRatedPlayerIds(CancellationToken cancellationToken = default);

    /// <summary>
    /// Omitting limit passes 100.
    /// </summary>
    Task<int> CountRatings(int limit = 100, CancellationToken cancellationToken = default);

    /// <summary>
    /// Omitting threshold passes 200.
    /// </summary>
    Task<int> CountRatingsAbove(int threshold = 200, CancellationToken cancellationToken = default);

    Task<bool> HasRating(int playerId, CancellationToken cancellationToken = default);
}
