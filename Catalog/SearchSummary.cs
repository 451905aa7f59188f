/*
 * Search totals, average price, and result counts per condition, availability and category.
 */
using Abstractions;

namespace Catalog;

public record SearchSummary(
    int TotalResults,
    int TotalPages,
    decimal AveragePrice,
    Dictionary<AccountStatus, int> CountByCondition,
    Dictionary<AccountRole, int> CountByAvailability,
    Dictionary<string, int> CountByCategory,
    int FacetCount);
