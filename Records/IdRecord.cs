/*
 * Single-int record whose validity check is inherited unchanged from ValidatedRecord.
 */
namespace Records;

public sealed record IdRecord(int Id) : Abstractions.ValidatedRecord;
