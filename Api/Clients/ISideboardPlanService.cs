/*
 * Declares cancellable sideboard plan calls scoped by a user, a format string and an archetype
 * string. The override calls add an opponent archetype and a card name.
 */
using Accounts;
using FenteRen.Core.Entities.Enums;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface ISideboardPlanService
{
    Task<List<SideboardPlanEntry>> GetSideboardPlans(string userId, string format, string archetype, CancellationToken cancellationToken = default);

    /// <summary>
    /// Omitting quantity passes 1 and omitting note passes null. The call returns the saved
    /// SideboardPlanEntry.
    /// </summary>
    Task<SideboardPlanEntry> SaveSideboardOverride(string userId, string format, string archetype, string opponentArchetype, string cardName, SideboardOverrideAction action, int quantity = 1, string? note = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the same key as SaveSideboardOverride but no action, quantity or note.
    /// </summary>
    Task DeleteSideboardOverride(string userId, string format, string archetype, string opponentArchetype, string cardName, CancellationToken cancellationToken = default);

    Task<int> CountSideboardOverrides(string userId, string format, string archetype, string opponentArchetype, CancellationToken cancellationToken = default);

    Task<int> CountSideboardPlans(string userId, string format, string archetype, CancellationToken cancellationToken = default);
}
