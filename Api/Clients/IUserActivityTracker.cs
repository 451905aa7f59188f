/*
 * Declares asynchronous per-user activity calls keyed by a string user identifier. None of them
 * takes a cancellation token.
 */
using FenteRen.Core.Entities.Enums;
using System;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IUserActivityTracker
{
    Task TrackActivity(string userId, UserActivityType activityType, string? metadata = null);

    /// <summary>
    /// activityTypes is a params array, so callers may pass any number of types, including none.
    /// </summary>
    Task<bool> HasRecentActivity(string userId, DateTime since, params UserActivityType[] activityTypes);

    Task<ActivityInfo> GetActivitySummary(string userId);

    Task<int> CountActivity(string userId, UserActivityType activityType);

    Task<DateTime?> GetLastActivity(string userId);
}
