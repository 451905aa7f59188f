/*
 * Declares the asynchronous service contracts for archetype classification, meta snapshots, the
 * card catalog, deck and archetype storage with reviews and matches, user sessions and data
 * export, upcoming events, format rule sets and deck-list analysis. Interfaces carry no bodies, so
 * each contract fixes only its inputs, defaults and result types. Every method takes a defaulted
 * CancellationToken last, so callers may omit it. Formats travel as the MtgFormat enum in the
 * classifier, snapshot, rule-set and analyzer contracts, but as strings in the repository's list,
 * review, match and suggestion calls.
 */
using Accounts;
using App.Cards;
using Catalog;

namespace App.ArticleScoring
{
    using Api.Clients;
    using App.Bindings;
    using App.Reporting;

    /// <summary>
    /// Offers a plain result and a thresholded one; the defaults put the high bound at 0.95 above
    /// the low bound at 0.85, but nothing in the signature makes a caller keep highThreshold above
    /// lowThreshold.
    /// </summary>
    public interface IArchetypeClassifier
    {
        /// <summary>
        /// Default values in these signatures are compiled into each caller that goes through the
        /// interface. An implementing class's own defaults apply only when it is called through
        /// that class's type.
        /// </summary>
        Task<ClassificationResult> ClassifyArchetype(FenteRen.Core.Entities.Enums.MtgFormat format, ClassificationOptions options = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Changing the 0.95 and 0.85 defaults takes effect only in callers recompiled against this
        /// interface.
        /// </summary>
        Task<ConfidentClassification> ClassifyArchetypeWithThresholds(FenteRen.Core.Entities.Enums.MtgFormat format, ClassificationOptions options = null, double highThreshold = 0.95, double lowThreshold = 0.85, CancellationToken cancellationToken = default);
    }

    public interface IMetaSnapshotSource
    {
        /// <summary>
        /// With defaults the window is 180 days and the cap 20 entries; the contract itself accepts
        /// any int for either.
        /// </summary>
        Task<DeckSummary> GetMetaSnapshot(FenteRen.Core.Entities.Enums.MtgFormat format, int days = 180, int limit = 20, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// All three calls yield a DeckList and leave forceRefresh off unless asked; the page call caps
    /// at 200000 cards and the rebuild at 500000 by default, two and a half times the page cap.
    /// </summary>
    public interface ICardCatalogService
    {
        Task<DeckList> GetCardCatalog(bool forceRefresh = false, CancellationToken cancellationToken = default);
        Task<DeckList> GetCardCatalogPage(bool forceRefresh = false, int maxCards = 200000, CancellationToken cancellationToken = default);
        Task<DeckList> RebuildCardCatalog(bool forceRefresh = false, int maxCards = 500000, CancellationToken cancellationToken = default);
    }

    public interface IArchetypeRepository
    {
        /// <summary>
        /// With only query and source given, classify and save both take their true defaults, so a
        /// caller must pass false to turn either off.
        /// </summary>
        Task<DeckImportSource> ImportDeck(CardSearchQuery query, string source, bool classify = true, bool save = true, CancellationToken cancellationToken = default);
        /// <summary>
        /// actor falls back to the literal "System", so every load that omits it passes that same
        /// name.
        /// </summary>
        Task<ArchetypeRecord> LoadDeck(int deckId, DeckImportSource source, string actor = "System", CancellationToken cancellationToken = default);
        Task<ArchetypeRecord> GetDeck(int id, CancellationToken cancellationToken = default);
        Task RemoveDeck(int id, CancellationToken cancellationToken = default);
        Task PurgeDecks(CancellationToken cancellationToken = default);
        Task<IEnumerable<DeckRecord>> ListDecksByFormat(string format = null, bool activeOnly = true, CancellationToken cancellationToken = default);
        /// <summary>
        /// Keyed by int, while the list, review and match calls take the format as a string.
        /// </summary>
        Task<Dictionary<int, int>> CountDecksPerFormat(CancellationToken cancellationToken = default);
        Task<DeckRecord> GetDeckRecord(int id, CancellationToken cancellationToken = default);
        Task<DeckRecord> SaveDeckRecord(DeckRecord record, CancellationToken cancellationToken = default);
        Task<DeckRecord> UpdateDeckRecord(DeckRecord record, CancellationToken cancellationToken = default);
        Task ArchiveDeck(int id, CancellationToken cancellationToken = default);
        Task RestoreDeck(int id, CancellationToken cancellationToken = default);
        Task<int> CountDecks(CancellationToken cancellationToken = default);
        Task<IEnumerable<ArchetypeCard>> ListDeckVersions(int deckId, CancellationToken cancellationToken = default);
        Task<ArchetypeCard> SaveDeckVersion(ArchetypeCard card, CancellationToken cancellationToken = default);
        Task<ArchetypeCard> UpdateDeckVersion(ArchetypeCard card, CancellationToken cancellationToken = default);
        Task DeleteDeckVersion(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// The attribute raises a warning, not an error, so existing callers still compile.
        /// </summary>
        [System.Obsolete("Use GetPendingDualModelReviewsAsync for the new dual-model review system")]
        Task<IEnumerable<ArchetypeRecord>> GetLegacyPendingReviews(string format = null, int limit = 50, CancellationToken cancellationToken = default);
        Task<IEnumerable<ArchetypeReview>> GetPendingDualModelReviews(string format = null, int limit = 50, CancellationToken cancellationToken = default);
        /// <summary>
        /// Recent reviews default to a cap of 200, four times the pending and legacy queues' 50.
        /// </summary>
        Task<IEnumerable<ArchetypeReview>> GetRecentDualModelReviews(string format = null, int limit = 200, CancellationToken cancellationToken = default);
        Task AssignArchetypeName(int deckId, string name, CancellationToken cancellationToken = default);
        /// <summary>
        /// archetypeId is nullable, so null can be passed as a value distinct from any id;
        /// assignedBy has no default, unlike LoadDeck's actor.
        /// </summary>
        Task AssignArchetypeVersion(int deckId, int? archetypeId, string assignedBy, CancellationToken cancellationToken = default);
        /// <summary>
        /// The tuple elements are unnamed, so callers read the deck as Item1 and the archetype as
        /// Item2.
        /// </summary>
        Task<ValueTuple<DeckRecord, ArchetypeRecord>> CreateArchetypeWithDeck(int deckId, string archetypeName, string createdBy, CancellationToken cancellationToken = default);
        Task<ArchetypeRecord> MergeArchetypes(int sourceId, int targetId, string mergedBy, CancellationToken cancellationToken = default);
        /// <summary>
        /// Only deckText, format, archetypeId and source are required; archetypeId may be null,
        /// includeSideboard defaults to true and strict to false.
        /// </summary>
        Task<MatchRecord> FindDeckMatches(string deckText, string format, int? archetypeId, string source, bool includeSideboard = true, bool strict = false, CancellationToken cancellationToken = default);
        Task<MatchRecord> GetMatchRecord(int id, CancellationToken cancellationToken = default);
        Task<IEnumerable<MatchRecord>> ListRecentMatches(int count = 10, CancellationToken cancellationToken = default);
        /// <summary>
        /// The bool is the only result the batch call returns; batchSize defaults to 50.
        /// </summary>
        Task<bool> ProcessMatchBatch(int batchSize = 50, CancellationToken cancellationToken = default);
        Task<int> CountMatches(CancellationToken cancellationToken = default);
        Task SwapDeckSlots(int firstId, int secondId, CancellationToken cancellationToken = default);
        Task ReleaseDeckLock(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// keep defaults to 10, the same as ListRecentMatches' default count.
        /// </summary>
        Task PurgeOldMatches(int keep = 10, CancellationToken cancellationToken = default);
        /// <summary>
        /// Amounts come back as decimal keyed by string; decimal holds base-ten amounts such as
        /// 0.10 exactly, which double cannot.
        /// </summary>
        Task<Dictionary<string, decimal>> CalculateDeckPrices(string deckText, string currency, CancellationToken cancellationToken = default);
        Task<PriceReport> GetCardSuggestions(string deckText, string format, int limit = 3, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Each member has an explicit number, so reordering or inserting members leaves stored numbers
    /// unchanged; Unknown is 5 rather than 0, so default(RefreshInterval) is Option0, not Unknown.
    /// </summary>
    public enum RefreshInterval
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Unknown = 5,
    }

    /// <summary>
    /// The contract gives no way to set CurrentUserId directly; BeginUserScope is the only member
    /// that takes a user id.
    /// </summary>
    public interface IUserSession
    {
        string CurrentUserId { get; }
        /// <summary>
        /// The returned object is the only handle for ending the scope. Dispose it, usually with
        /// using, so the scope ends even when the body throws.
        /// </summary>
        IDisposable BeginUserScope(string userId);
    }

    public interface IUserDataExporter
    {
        Task<UserDataExport> ExportUserData(ExportRequest request, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Mixes provider-filtered and all-provider queries over DateTime ranges; whether from and to
    /// are inclusive, and which DateTimeKind they use, the contract does not fix.
    /// </summary>
    public interface IUpcomingEventClient
    {
        Task SaveSourceEvent(EventRecord record, CancellationToken cancellationToken = default);
        Task<IReadOnlyList<EventRecord>> ListEventsByProvider(string providerName, int limit = 10, CancellationToken cancellationToken = default);
        Task<IReadOnlyList<EventRecord>> ListRecentEvents(int limit = 20, CancellationToken cancellationToken = default);
        Task<EventSummary> GetEventSummary(string providerName, DateTime from, DateTime to, CancellationToken cancellationToken = default);
        Task<EventSummary> GetEventSummaryAll(DateTime from, DateTime to, CancellationToken cancellationToken = default);
        Task<IReadOnlyList<ProviderHistoryEntry>> GetProviderHistory(string provider, int days = 30, CancellationToken cancellationToken = default);
        Task<IReadOnlyList<CardPrice>> GetProviderWindow(string provider, DateTime from, DateTime to, CancellationToken cancellationToken = default);
        Task<IReadOnlyList<CardStatistics>> ListSyncLogs(DateTime from, DateTime to, string provider = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the other list calls here, limit has no default and comes before the date range,
        /// so every caller must supply it.
        /// </summary>
        Task<IReadOnlyList<EventRecord>> SearchEventsByArea(string provider, IReadOnlyCollection<string> serviceAreas, int limit, DateTime from, DateTime to, CancellationToken cancellationToken = default);
        Task<int> CountEventsSince(DateTime since, CancellationToken cancellationToken = default);
        Task<int> CountEvents(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Most calls are scoped to one MtgFormat; CountRulesByFormat keys its counts by string and
    /// PurgeAllRuleSets takes no format at all.
    /// </summary>
    public interface IRuleSetService
    {
        Task<FormatConfig> GetFormatConfig(FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        Task<IEnumerable<FenteRen.Core.Entities.Enums.MtgFormat>> ListFormats(CancellationToken cancellationToken = default);
        Task<RuleSet> CreateRuleSet(FenteRen.Core.Entities.Enums.MtgFormat format, RuleSetDraft draft, CancellationToken cancellationToken = default);
        Task<List<RuleSet>> ListRuleSets(FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        Task<RuleSetExecution> ExecuteRuleSet(FenteRen.Core.Entities.Enums.MtgFormat format, RuleSet ruleSet, string executedBy = null, CancellationToken cancellationToken = default);
        Task<RuleSetPreview> PreviewRuleSet(FenteRen.Core.Entities.Enums.MtgFormat format, bool dryRun = true, string executedBy = null, CancellationToken cancellationToken = default);
        Task<List<RuleRun>> ListRuleRuns(FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        /// <summary>
        /// includeActive is opt-in through its false default.
        /// </summary>
        Task<int> DeleteRuleSets(FenteRen.Core.Entities.Enums.MtgFormat format, bool includeActive = false, string deletedBy = null, CancellationToken cancellationToken = default);
        Task<Dictionary<string, int>> CountRulesByFormat(CancellationToken cancellationToken = default);
        Task<IssueFix> MarkIssueFixed(string issueId, string fixedBy = null, CancellationToken cancellationToken = default);
        Task<IssueReport> GetIssueReport(string issueId, FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        /// <summary>
        /// The default is null, which differs from MtgFormat.Unknown (0).
        /// </summary>
        Task<CopyTally> GetFormatHealth(FenteRen.Core.Entities.Enums.MtgFormat? format = default, CancellationToken cancellationToken = default);
        Task<List<RuleRun>> GetRecentRuleRuns(FenteRen.Core.Entities.Enums.MtgFormat format, int count = 3, CancellationToken cancellationToken = default);
        /// <summary>
        /// keep defaults to 3 here but to 1 in PurgeAllRuleSets, so the two purges keep different
        /// counts when called with defaults.
        /// </summary>
        Task<int> PurgeRuleSets(FenteRen.Core.Entities.Enums.MtgFormat format, int keep = 3, string deletedBy = null, CancellationToken cancellationToken = default);
        Task<int> PurgeAllRuleSets(int keep = 1, string deletedBy = null, CancellationToken cancellationToken = default);
    }

    public interface IDeckAnalyzer
    {
        /// <summary>
        /// includeSideboard has no default here, unlike in FindDeckMatches where it defaults to
        /// true, so every caller states it.
        /// </summary>
        Task<SearchQuery> AnalyzeDeckList(FenteRen.Core.Entities.Enums.MtgFormat format, IReadOnlyList<RenameRule> entries, bool includeSideboard, CancellationToken cancellationToken = default);
    }
}
