/*
 * Pairs four events with four Notify methods whose parameters match each event's delegate
 * signature. Ticket identifiers are Guids.
 */
using FenteRen.Core.Entities.Enums;
using Reporting;
using System;

namespace Api.Clients;

public interface ITicketNotifier
{
    event Action<TicketSummary> TicketCreated;
    event Action<Guid, TicketInfo> TicketUpdated;
    event Action<Guid, TicketStatus> TicketStatusChanged;
    /// <summary>
    /// Carries a plain integer count with no ticket identifier.
    /// </summary>
    event Action<int> OpenTicketCountChanged;

    void NotifyTicketCreated(TicketSummary ticket);
    void NotifyTicketUpdated(Guid ticketId, TicketInfo ticket);
    void NotifyTicketStatusChanged(Guid ticketId, TicketStatus status);
    void NotifyOpenTicketCountChanged(int count);
}
