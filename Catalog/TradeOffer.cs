/*
 * Immutable offer record set through an object initializer, with Label and Detail required and a
 * decimal Fee so amounts avoid binary floating-point rounding.
 */
using System.Text.Json.Serialization;

#nullable enable
namespace Catalog
{
    public sealed class TradeOffer
    {
        private readonly int id;
        public int Id { get => id; init => id = value; }

        private readonly string label;
        public required string Label { get => label; init => label = value; }

        private readonly string detail;
        public required string Detail { get => detail; init => detail = value; }

        private readonly int seats;
        public int Seats { get => seats; init => seats = value; }

        private readonly int capacity;
        /// <summary>
        /// Seats and Capacity are independent values, and this class does not check one against the
        /// other.
        /// </summary>
        public int Capacity { get => capacity; init => capacity = value; }

        private readonly int round;
        public int Round { get => round; init => round = value; }

        private readonly decimal fee;
        public decimal Fee { get => fee; init => fee = value; }

    }
}
