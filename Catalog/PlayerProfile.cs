/*
 * Player profile shaped for System.Text.Json, with each property mapped to a snake_case JSON name
 * such as mtgo_username; MtgoUsername and CardsRented are required.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

#nullable enable
namespace Catalog
{
    public sealed class PlayerProfile
    {
        private readonly string mtgoUsername;
        [JsonPropertyName("mtgo_username")] public required string MtgoUsername { get => mtgoUsername; init => mtgoUsername = value; }

        private readonly string record;
        [JsonPropertyName("record")] public string Record { get => record; init => record = value; }

        private readonly int cardsRentedCount;
        /// <summary>
        /// Held separately from CardsRented, so nothing here keeps it equal to CardsRented.Count.
        /// </summary>
        [JsonPropertyName("cards_rented_count")] public int CardsRentedCount { get => cardsRentedCount; init => cardsRentedCount = value; }

        private readonly List<CatalogCardEntry> cardsRented;
        [JsonPropertyName("cards_rented")] public required List<CatalogCardEntry> CardsRented { get => cardsRented; init => cardsRented = value; }

    }
}
