namespace App.Reporting;

using System;

//! Class for the log entry
public record LogEntry(string? Source,
                       string Target,
                       string? Label,
                       DateTime Timestamp,
                       string Message,
                       int? Severity);
