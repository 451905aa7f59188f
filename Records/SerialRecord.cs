namespace Records;

/// <summary>
/// IsValid comes from ValidatedRecord; a with-expression copies the record, changing only Serial.
/// </summary>
public sealed record SerialRecord(int Serial) : Abstractions.ValidatedRecord;
