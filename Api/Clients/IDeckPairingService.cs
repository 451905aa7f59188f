/*
 * Declares one cancellable call that takes two deck identifiers and returns a RoundInfo.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IDeckPairingService
{
    Task<RoundInfo> GetPairing(int deckId, int opponentDeckId, CancellationToken cancellationToken = default);
}
