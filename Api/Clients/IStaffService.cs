/*
 * Declares cancellable staff and ticket operations. Staff and tickets are addressed by Guid, while
 * assignment and ticket listing use a string staff user identifier.
 */
using Reporting;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IStaffService
{
    Task<Staff> CreateStaff(StaffCreateRequest request, CancellationToken cancellationToken = default);

    Task<TicketInfo> CreateStaffTicket(TicketRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike AssignStaffUser below, this call also takes a staff name.
    /// </summary>
    Task AssignStaffName(Guid ticketId, string staffUserId, string staffName, CancellationToken cancellationToken = default);

    Task AssignStaffUser(Guid ticketId, string staffUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// FindStaff and FindStaffPage take identical arguments, with a nullable teamId and an
    /// includeInactive flag, but return Staff and ContactInfo respectively.
    /// </summary>
    Task<Staff> FindStaff(Guid staffId, Guid? teamId, string userId, bool includeInactive, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes a StaffQuery and returns a StaffUpdateResult.
    /// </summary>
    Task<StaffUpdateResult> SearchStaff(StaffQuery query, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<TicketSummary>> GetStaffTickets(string staffUserId, CancellationToken cancellationToken = default);

    Task<int> CountStaff(CancellationToken cancellationToken = default);

    Task<int> CountStaffTickets(Guid staffId, CancellationToken cancellationToken = default);

    Task<ContactInfo> FindStaffPage(Guid staffId, Guid? teamId, string userId, bool includeInactive, CancellationToken cancellationToken = default);
}
