/*
 * Holds one catalog card entry as an immutable object. Each property writes a readonly backing
 * field through an init accessor, so values can be set only in an object initializer, and Code,
 * Name and Category must be given there. IsComplete is the single derived value.
 */
using System.Text.Json.Serialization;

#nullable enable
namespace Catalog
{
    public sealed class CardListing
    {
        private readonly int quantity;
        public int Quantity { get => quantity; init => quantity = value; }

        private readonly string code;
        public required string Code { get => code; init => code = value; }

        private readonly int level;
        public int Level { get => level; init => level = value; }

        private readonly string name;
        public required string Name { get => name; init => name = value; }

        private readonly string category;
        public required string Category { get => category; init => category = value; }

        private readonly int rank;
        public int Rank { get => rank; init => rank = value; }

        private readonly int priority;
        public int Priority { get => priority; init => priority = value; }

        private readonly int weight;
        public int Weight { get => weight; init => weight = value; }

        private readonly decimal unitPrice;
        public decimal UnitPrice { get => unitPrice; init => unitPrice = value; }

        private readonly decimal totalPrice;
        public decimal TotalPrice { get => totalPrice; init => totalPrice = value; }

        private readonly int copies;
        public int Copies { get => copies; init => copies = value; }

        /// <summary>
        /// True only when Copies is positive and exactly equals Rank: Copies 4 with Rank 4 gives
        /// true, Copies 3 with Rank 4 gives false, and Copies 0 with Rank 0 gives false.
        /// </summary>
        public bool IsComplete => this.Copies > 0 && this.Copies == this.Rank;

    }
}
