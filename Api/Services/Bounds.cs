/*
 * Groups four Measurement values, one per side; as a record, two Bounds are equal when all four
 * sides are equal.
 */
namespace Api.Services;
public record Bounds(Measurement Top, Measurement Right, Measurement Bottom, Measurement Left);
