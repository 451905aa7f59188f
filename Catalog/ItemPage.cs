/*
 * One page of card listings plus paging and total-count figures.
 */
using App.Documents;

namespace Catalog;

public record ItemPage(
    IEnumerable<CardListing> Items,
    int PageNumber,
    int PageSize,
    int PageCount,
    int TotalCount);
