namespace Records;

/// <summary>
/// IsValid comes from ValidatedRecord, and a record of a different type never compares equal.
/// </summary>
public sealed record CodeRecord(int Code) : Abstractions.ValidatedRecord;
