using System.Collections.Generic;

namespace App.Bindings
{
    /// <summary>
    /// Paging, sorting and filter options for a card search.
    /// </summary>
    public sealed record CardSearchQuery(
        int PageIndex,
        int PageSize,
        bool IsDescending,
        IReadOnlyList<string> Tags,
        string SearchText);
}
