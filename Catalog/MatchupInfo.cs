/*
 * Describes a matchup through one of three factories, each setting a distinct pair of IsLeague and
 * IsSwiss flags so readers can tell which fields were filled. The pair (true, false) comes with a
 * round and both archetypes, (false, true) with player and opponent, and (false, false) with the
 * opponent and a single archetype. Fields a factory does not set stay null.
 */
using System.Text.Json.Serialization;

#nullable enable
namespace Catalog
{
    public sealed class MatchupInfo
    {
        private readonly bool isLeague;
        public bool IsLeague { get => isLeague; init => isLeague = value; }

        private readonly bool isSwiss;
        public bool IsSwiss { get => isSwiss; init => isSwiss = value; }

        private readonly string? player;
        public string? Player { get => player; init => player = value; }

        private readonly string? opponent;
        public string? Opponent { get => opponent; init => opponent = value; }

        private readonly int? roundNumber;
        public int? RoundNumber { get => roundNumber; init => roundNumber = value; }

        private readonly string? archetype1;
        public string? Archetype1 { get => archetype1; init => archetype1 = value; }

        private readonly string? archetype2;
        public string? Archetype2 { get => archetype2; init => archetype2 = value; }

        private readonly string? archetype;
        public string? Archetype { get => archetype; init => archetype = value; }

        /// <summary>
        /// Player and Archetype stay null, while the round is always set, so RoundNumber is
        /// non-null for league matchups.
        /// </summary>
        public static MatchupInfo FromRound(int round, string? opponent, string? p1Archetype, string? p2Archetype)
        {
            return new MatchupInfo
            {
                IsLeague = true,
                IsSwiss = false,
                RoundNumber = round,
                Opponent = opponent,
                Archetype1 = p1Archetype,
                Archetype2 = p2Archetype
            };
        }

        /// <summary>
        /// Leaves RoundNumber and all archetype fields null.
        /// </summary>
        public static MatchupInfo FromPlayers(string? opponent, string player)
        {
            return new MatchupInfo
            {
                IsLeague = false,
                IsSwiss = true,
                Opponent = opponent,
                Player = player
            };
        }

        /// <summary>
        /// Uses Archetype, not Archetype1 or Archetype2, which stay null along with Player and
        /// RoundNumber.
        /// </summary>
        public static MatchupInfo FromArchetype(string? opponent, string? archetype)
        {
            return new MatchupInfo
            {
                IsLeague = false,
                IsSwiss = false,
                Opponent = opponent,
                Archetype = archetype
            };
        }

    }
}
