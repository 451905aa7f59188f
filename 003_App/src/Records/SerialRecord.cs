namespace Records;

/// <summary>
/// IsValid comes from RecordBase; a with-expression copies the record, changing only Serial.
/// </summary>
public sealed record SerialRecord(int Serial) : Abstractions.RecordBase;
