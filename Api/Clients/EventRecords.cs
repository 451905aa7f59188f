using System;
using System.Collections.Generic;

namespace Api.Clients;

/// <summary>
/// A scheduled event with its timing, location and listing details.
/// </summary>
public sealed record EventRecord(
    string Id,
    string Title,
    string Venue,
    DateTime StartTime,
    string TimezoneId,
    double Latitude,
    double Longitude,
    string Status,
    IReadOnlyList<string> Tags,
    int? Capacity,
    string Description,
    int? MinAttendees,
    string Category,
    string Organizer,
    string Contact,
    bool IsPublished,
    string Url,
    string Reference,
    string Code,
    bool IsCancelled
);

/// <summary>
/// A venue where events take place.
/// </summary>
public sealed record Place(
    string Id,
    string Name,
    string Address,
    double Latitude,
    double Longitude,
    bool IsActive,
    string City,
    string Country,
    string PostalCode
);
