/*
 * Declares cancellable user cleanup calls that return an int or a CleanupResult preview.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IUserCleanupService
{
    Task<int> CleanupUsers(UserCleanupRequest request, CancellationToken cancellationToken = default);

    Task<int> CountCleanupCandidates(CancellationToken cancellationToken = default);

    /// <summary>
    /// Omitting before passes null and omitting limit passes 100000.
    /// </summary>
    Task<CleanupResult> PreviewCleanup(bool includeInactive, DateTime? before = default, int limit = 100000, CancellationToken cancellationToken = default);
}
