namespace Records;

/// <summary>
/// IsValid comes from ValidatedRecord unchanged, and Count carries no range check.
/// </summary>
public sealed record CountRecord(int Count) : Abstractions.ValidatedRecord;
