/*
 * Three positional records carry order, price-quote and user data with init-only properties and
 * value-based equality.
 */
using System.Collections.Generic;
using Abstractions;

namespace Catalog;

/// <summary>
/// Equality compares the Items list by reference, not by its entries.
/// </summary>
public record OrderSummary(int Rank, string Label, int Level, int Count, decimal Price, decimal Total, bool IsActive, List<CardEntry> Items);

public record PriceQuote(int Ordinal, int Minimum, int Maximum, decimal Weight);

/// <summary>
/// The last five parameters are optional and default to null.
/// </summary>
public record UserRecord(string UserId, int AccessLevel, MemberRole Role, string? DisplayName = null, string? Email = null, AccountRole? Tier = null, AccountStatus? Category = null);
