namespace App.Reporting;

using System;
using System.Collections.Generic;

//! Class for the match report
public record MatchReport(string Id,
                          string? Title,
                          string? Category,
                          string PlayerName,
                          string Placement,
                          string? Notes,
                          DateTime? EndedAt,
                          string EventName,
                          IReadOnlyList<NamedCount> Cards,
                          IReadOnlyList<NamedCount> Sideboard,
                          int? Wins = null,
                          int? Losses = null,
                          int? Draws = null,
                          IReadOnlyList<NamedCount>? Commander = null,
                          int? Rank = null);
