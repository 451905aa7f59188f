namespace Abstractions;

/// <summary>Where a log event comes from: its partition and source.</summary>
public sealed record EventContext(int Partition, EventSource Source);
