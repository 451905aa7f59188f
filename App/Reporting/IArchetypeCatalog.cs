/*
 * Declares cancellable archetype calls: a read-only summary list per format string, a HashSet of
 * strings per archetype, and an existence check for a format and archetype pair.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IArchetypeCatalog
{
    Task<IReadOnlyList<ArchetypeSummary>> GetArchetypes(string format, CancellationToken cancellationToken = default);

    Task<HashSet<string>> GetArchetypeCards(string archetype, CancellationToken cancellationToken = default);

    Task<bool> ArchetypeExists(string format, string archetype, CancellationToken cancellationToken = default);
}
