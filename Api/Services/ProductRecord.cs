/*
 * Holds five string fields plus an integer quantity and a float weight for one product.
 */
namespace Api.Services;
public record ProductRecord(string Code, string Label, string Note, string Region, string Owner, int Quantity, float Weight);
