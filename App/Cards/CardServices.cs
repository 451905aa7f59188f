/*
 * Declares four asynchronous contracts for card data: collection snapshots and ownership checks,
 * counts of pending items, paged price series with single price lookups, and a status check. Every
 * method takes an optional cancellation token that defaults to CancellationToken.None.
 */
namespace App.Cards
{
    public interface ICollectionSync
    {
        Task<VersionNumber> GetCollectionSnapshot(CancellationToken cancellationToken = default);
        /// <summary>
        /// The ids arrive as a read-only collection, so this contract gives implementations no way
        /// to change them.
        /// </summary>
        Task<VersionNumber> GetCollectionSnapshotByIds(IReadOnlyCollection<int> ids, CancellationToken cancellationToken = default);
        Task<bool> IsCardOwned(int cardId, CancellationToken cancellationToken = default);
    }

    public interface IPendingItemQueue
    {
        /// <summary>
        /// Callers that omit limit pass 50.
        /// </summary>
        Task<int> CountPendingItems(int limit = 50, CancellationToken cancellationToken = default);
        Task<int> CountPendingItemsByIds(IReadOnlyCollection<int> ids, CancellationToken cancellationToken = default);
    }

    public interface IPriceHistoryStore
    {
        Task<DeckPage> GetPriceSeries(int cardId, int page, int pageSize, CancellationToken cancellationToken = default);
        /// <summary>
        /// The id is a long, unlike the int ids elsewhere in these contracts. Narrowing it to int
        /// loses values above 2147483647.
        /// </summary>
        Task<Deck> GetPriceById(long id, CancellationToken cancellationToken = default);
    }

    public interface IStatusProbe
    {
        Task<CounterSet> CheckStatus(CancellationToken cancellationToken = default);
    }
}
