/*
 * Declares cancellable calls for sideboard guides, deck text import and deck inputs, built on the
 * Sideboard model types.
 */
using FenteRen.Core.Models.Sideboard;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface ISideboardService
{
    Task<SideboardGuideResponse> GetSideboardGuide(SideboardGuideRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// deckName is nullable and defaults to null.
    /// </summary>
    Task<DeckImportResult> ImportDeck(string deckText, string? deckName = null, CancellationToken cancellationToken = default);
    /// <summary>
    /// userId is optional here, while GetDeckInputs requires it and defaults count to 20.
    /// </summary>
    Task<DeckInput> GetDeckInput(int deckId, bool includeSideboard, string? userId = null, CancellationToken cancellationToken = default);
    Task<IEnumerable<DeckInput>> GetDeckInputs(string userId, int count = 20, CancellationToken cancellationToken = default);
}
