/*
 * Declares asynchronous session operations keyed by string session identifiers, several of which
 * also take a user identifier. Only CountSessions and GetSessionRecords accept a cancellation
 * token.
 */
using Reporting;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface ISessionStore
{
    Task<string> CreateSession(string userId, string deviceName, bool rememberMe);

    Task<string> RefreshSession(string sessionId, string userId);

    Task<bool> ValidateSession(string sessionId, string userId);

    /// <summary>
    /// Takes only the session identifier, with no user identifier or token, and returns an
    /// Announcement.
    /// </summary>
    Task<Announcement> GetSession(string sessionId);

    Task<bool> EndSession(string sessionId);

    Task<int> CountSessions(CancellationToken cancellationToken = default);

    Task<List<SessionRecord>> GetSessionRecords(int count, CancellationToken cancellationToken = default);
}
