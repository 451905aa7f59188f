/*
 * Summarizes an event with its organizer, schedule, optional player limits, status and the rounds
 * played, as an object whose values are set once in an initializer; Title, Organizer, Status and
 * Rounds are required.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

#nullable enable
namespace Catalog
{
    public sealed class EventSummary
    {
        private readonly int id;
        public int Id { get => id; init => id = value; }

        private readonly string title;
        public required string Title { get => title; init => title = value; }

        private readonly string organizer;
        public required string Organizer { get => organizer; init => organizer = value; }

        private readonly string venue;
        public string Venue { get => venue; init => venue = value; }

        private readonly DateTime startTime;
        /// <summary>
        /// Left unset, StartTime and EndTime keep default(DateTime), which is DateTime.MinValue,
        /// and nothing here checks their order.
        /// </summary>
        public DateTime StartTime { get => startTime; init => startTime = value; }

        private readonly int? maxPlayers;
        /// <summary>
        /// Either limit may be null, and the two limits are not checked against each other.
        /// </summary>
        public int? MaxPlayers { get => maxPlayers; init => maxPlayers = value; }

        private readonly int? minPlayers;
        public int? MinPlayers { get => minPlayers; init => minPlayers = value; }

        private readonly DateTime endTime;
        public DateTime EndTime { get => endTime; init => endTime = value; }

        private readonly string status;
        public required string Status { get => status; init => status = value; }

        private readonly List<EventRound> rounds;
        /// <summary>
        /// Keeps the list passed in, so later changes to that list show up through Rounds.
        /// </summary>
        public required List<EventRound> Rounds { get => rounds; init => rounds = value; }

    }
}
