namespace Records;

/// <summary>
/// IsValid comes from RecordBase, and a record of a different type never compares equal.
/// </summary>
public sealed record CodeRecord(int Code) : Abstractions.RecordBase;
