/*
 * Declares the asynchronous contract for saving and reading tournaments, their rounds, entries,
 * options, notes and players, plus standings and totals. Every method returns a Task and takes a
 * CancellationToken that defaults to default. Tournaments are reached by an int id or a string
 * code, while rounds and players use long ids.
 */
using Accounts;
using App.Sideboard;
using App.Documents;
using FenteRen.Core.Entities.Enums;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface ITournamentService
{
    /// <summary>
    /// Returns an int tournament id, while SavePlayer returns a long.
    /// </summary>
    Task<int> SaveTournament(Tournament tournament, CancellationToken cancellationToken = default);

    /// <summary>
    /// includeRounds defaults to true.
    /// </summary>
    Task<Tournament> GetTournamentByCode(string code, bool includeRounds = true, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the tournament's int id and a round number, and the task carries no result value.
    /// </summary>
    Task SetTournamentRound(int tournamentId, int round, CancellationToken cancellationToken = default);

    /// <summary>
    /// Entries are tied to the tournament by its int id rather than to a long round id.
    /// </summary>
    Task SaveRoundEntries(int tournamentId, IReadOnlyList<RoundEntry> entries, CancellationToken cancellationToken = default);

    Task SaveRoundOptions(int tournamentId, RoundOptions options, CancellationToken cancellationToken = default);

    Task SetTournamentNote(int tournamentId, string note, CancellationToken cancellationToken = default);

    Task<Tournament> GetTournament(int tournamentId, CancellationToken cancellationToken = default);

    /// <summary>
    /// count defaults to 50, while GetRecentTournaments defaults to 20.
    /// </summary>
    Task<IReadOnlyList<Tournament>> GetTournamentList(int count = 50, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<CardPrinting>> GetTournamentsByQuery(TournamentQuery query, CancellationToken cancellationToken = default);

    /// <summary>
    /// Round ids are long, while tournament ids are int.
    /// </summary>
    Task<CardPrinting> GetRoundById(long roundId, CancellationToken cancellationToken = default);

    Task<long> SavePlayer(Player player, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the same long round id as GetRoundById, so players are listed per round rather than
    /// per tournament.
    /// </summary>
    Task<IReadOnlyList<Player>> GetPlayerList(long roundId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Looks up a standing by format, archetype and player name instead of by any id.
    /// </summary>
    Task<Standing> GetStanding(MtgFormat format, string archetype, string playerName, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<Tournament>> GetRecentTournaments(int count = 20, CancellationToken cancellationToken = default);

    /// <summary>
    /// Uses the same int tournament id that GetTournament reads.
    /// </summary>
    Task DeleteTournament(int tournamentId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes no filter, so the count cannot be narrowed through this method.
    /// </summary>
    Task<int> CountTournaments(CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns an unnamed pair of ints.
    /// </summary>
    Task<(int, int)> GetTournamentTotals(CancellationToken cancellationToken = default);
}
