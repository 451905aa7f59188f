namespace Records;

/// <summary>
/// IsValid comes from RecordBase unchanged, and Count carries no range check.
/// </summary>
public sealed record CountRecord(int Count) : Abstractions.RecordBase;
