using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Abstractions;
using Accounts;
using App.Cards;
using Catalog;
using Catalog.Export;
using Reporting;

namespace FenteRen.Core.Entities.Enums
{
    /// <summary>
    /// LegacyAssigned is 0, so an unset status reads as LegacyAssigned rather than Unknown, which
    /// is 5.
    /// </summary>
    public enum ArchetypeAssignmentStatus
    {
        LegacyAssigned,
        AutoAssigned,
        AiVerified,
        PendingManualReview,
        ManualAssigned,
        Unknown,
        RogueBrew,
        GenericFallback,
        Unclassifiable,
    }

    public enum ArchetypeMacro
    {
        Aggro,
        Midrange,
        Control,
        Combo,
        AggroCombo,
        MidrangeCombo,
        ControlCombo,
        Tempo,
        Ramp,
        Prison,
        Lands,
        Toolbox,
        Tribal,
        Reanimator,
        Storm,
        Dredge,
        Cascade,
        Burn,
        Mill,
        Affinity,
        Devotion,
        Energy,
        Superfriends,
        Other,
    }

    public enum ArchetypeOrigin
    {
        Manual,
        ScrapedTournament,
        RentalMatch,
        UserSubmitted,
    }

    /// <summary>
    /// Unknown (0) and UnknownArchetype (6) are separate values, and a test for one does not match
    /// the other.
    /// </summary>
    public enum ArchetypeReviewType
    {
        Unknown,
        KnownArchetype,
        Variant,
        Hybrid,
        RogueBrew,
        DataQualityIssue,
        UnknownArchetype,
    }

    /// <summary>
    /// Active is 0 and Unknown is 7, so an unset status reads as Active.
    /// </summary>
    public enum ArchetypeStatus
    {
        Active,
        Disabled,
        Archived,
        Draft,
        PendingReview,
        Deprecated,
        Merged,
        Unknown,
    }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 names no category.
    /// </summary>
    public enum ArchetypeTagCategory
    {
        MacroStrategy = 1,
        Gameplan = 2,
        Mechanic = 3,
        CardType = 4,
        ResourceZone = 5,
        Tribal = 6,
        StrategyFamily = 7,
        Interaction = 8,
        WinCondition = 9,
    }

    public enum ArchetypeTagType
    {
        Color,
        Strategy,
        SubStrategy,
        KeyCard,
        Variant,
        Set,
        Tribe,
        Tier,
        Source,
        ClassificationQuality,
    }

    public enum ArticleContentType
    {
        Deck,
        Format,
        Limited,
        Card,
        Data,
    }

    public enum ArticleFlagReason
    {
        AiRisk,
        NearDuplicate,
        TopicSaturation,
        BelowMinScore,
        PolicyProfanity,
        CommunityDownvote,
        AdminManual,
    }

    public enum ArticleKind
    {
        DeckGuide,
        SideboardGuide,
        MatchupGuide,
        BudgetGuide,
        UpgradeGuide,
        TournamentReport,
        MetaBreakdown,
        BanAnalysis,
        SetReview,
        DraftGuide,
        SealedGuide,
        ArchetypeGuide,
        CardSpotlight,
        CardEvaluation,
        DataAnalysis,
        /// <summary>
        /// The kinds above run from 0 to 14. New kinds inserted before Other continue from 15 and
        /// leave Other at 99.
        /// </summary>
        Other = 99,
    }

    public enum ArticleStatus
    {
        Draft,
        Submitted,
        AutoScored,
        OfferGenerated,
        OfferAccepted,
        Published,
        Rejected,
        Flagged,
        Unpublished,
        Archived,
    }

    /// <summary>
    /// Numbering starts at 1, so an unset field holds 0, an unnamed value, rather than Going.
    /// </summary>
    public enum AttendanceStatus
    {
        Going = 1,
        Interested = 2,
        NotGoing = 3,
    }

    public enum CardSupportStatus
    {
        Unclassified,
        NotImplemented,
        GeneratedDraft,
        Compiles,
        RulesTested,
        BotEvaluated,
        ProductionReady,
        Quarantined,
        PolicyModeled,
        UnsupportedPhysicalRequirement,
    }

    public enum ClassificationStatus
    {
        Pending,
        InProgress,
        AutoAssigned,
        PendingReview,
        AdminApproved,
        AdminRejected,
        Failed,
        Unclassifiable,
        RogueUnknown,
        InCandidateQueue,
    }

    public enum CleanupRiskLevel
    {
        Safe,
        Medium,
        High,
    }

    public enum CommentTargetType
    {
        MetaDeck,
        UserDeck,
        Article,
        SpoilerCard,
    }

    public enum ConversionType
    {
        VerifiedSignup,
        TrialStart,
        PremiumConversion,
        ManaTradersRentalClick,
        DeckImport,
    }

    public enum CreatorEarningReason
    {
        Upfront,
        ReadRate,
        TrialStartBonus,
        PremiumConversionBonus,
        VerifiedSignupBonus,
        RentalClickBonus,
        DeckImportBonus,
        EngagementMilestone,
        QualityMultiplierAdjustment,
        Clawback,
    }

    public enum CreatorStatus
    {
        Pending,
        Active,
        Suspended,
        Banned,
    }

    public enum CreatorTier
    {
        New,
        Verified,
        Trusted,
        Featured,
    }

    public enum CreditReason
    {
        RefereeReferralBonus,
        ReferrerReferralBonus,
        Clawback,
    }

    public enum DataQuality
    {
        FullLog,
        Partial,
        Ocr,
        Manual,
        Unavailable,
    }

    public enum DataQualityRecommendedAction
    {
        Unknown,
        ContinueClassification,
        ManualReview,
        Rescrape,
        UnsupportedFormatReview,
    }

    public enum DeckBoard
    {
        Main,
        Side,
    }

    public enum DeckDataQualityStatus
    {
        Unknown,
        Valid,
        Suspicious,
        BadScrape,
        UnsupportedFormat,
        CommanderDeckInSixtyCardFormat,
    }

    public enum DeckZone
    {
        Mainboard,
        Sideboard,
        Commander,
        Companion,
        Any,
        MainboardOnly,
    }

    public enum DetectionMode
    {
        Engine,
        Hybrid,
        AI,
        ManualOnly,
    }

    /// <summary>
    /// Numbering starts at 1, so default(EmailCategory) names no category.
    /// </summary>
    public enum EmailCategory
    {
        Transactional = 1,
        ProductLifecycle = 2,
        Marketing = 3,
    }

    /// <summary>
    /// Numbering starts at 1, so 0 means no status has been set and matches none of the members.
    /// </summary>
    public enum EmailSendStatus
    {
        Pending = 1,
        Sent = 2,
        Failed = 3,
        SkippedOptOut = 4,
        SkippedDuplicate = 5,
        SkippedNoEmail = 6,
        PermanentFailure = 7,
        RetryExhausted = 8,
        Suppressed = 9,
    }

    /// <summary>
    /// Values fall in three blocks, 1 to 5, 10 to 14 and 20 to 25, each fixed by explicit numbers.
    /// Since 0 is no member, default(EmailType) names no email and Enum.IsDefined returns false for
    /// it.
    /// </summary>
    public enum EmailType
    {
        WelcomeTrial = 1,
        GetValueFast = 2,
        EngagementInactivity = 3,
        TrialReminder = 4,
        TrialEndingToday = 5,
        MagicLink = 10,
        PasswordReset = 11,
        EmailVerification = 12,
        TicketReply = 13,
        TicketReceived = 14,
        CreatorOffer = 20,
        CreatorPayout = 21,
        BetaAccepted = 22,
        EventAlert = 23,
        SimulationFinished = 24,
        PriceAlert = 25,
    }

    /// <summary>
    /// Values come in blocks that start at 0, 10, 20, 30 and 40. With System.Text.Json's default
    /// settings an enum is written as its number, so moving a member changes what previously
    /// written numbers read back as.
    /// </summary>
    public enum EventType
    {
        Unknown,
        League,
        Preliminary,
        Challenge,
        Showcase,
        Super,
        LastChanceQualifier,
        /// <summary>
        /// Members after this one count up from 10, so StoreChampionship is 11 and MagicFest is 17.
        /// Three more members added in this group would reach 20 and share a value with ArenaOpen,
        /// and C# accepts duplicate enum values without an error.
        /// </summary>
        FridayNightMagic = 10,
        StoreChampionship,
        RegionalChampionshipQualifier,
        RegionalChampionship,
        ProTour,
        WorldChampionship,
        GrandPrix,
        MagicFest,
        /// <summary>
        /// This block runs from 20 to 23, and no member takes 24 to 29.
        /// </summary>
        ArenaOpen = 20,
        QualifierWeekend,
        MythicQualifier,
        ArenaDirect,
        /// <summary>
        /// This block runs from 30 to 39 and ends at StandardShowdown.
        /// </summary>
        LocalTournament = 30,
        OnlineQualifier,
        SpecialEvent,
        Prerelease,
        CommanderNight,
        DraftNight,
        LearnToPlay,
        OpenPlay,
        CommanderParty,
        StandardShowdown,
        Sealed = 40,
        Limited = 41,
        Vintage = 42,
        Legacy = 43,
        Pauper = 44,
        Premodern = 45,
        Modern = 46,
    }

    public enum FallbackType
    {
        None,
        FormatSpecific,
        Universal,
    }

    public enum GameCardZone
    {
        OpeningHand = 0,
        Drawn = 1,
        OpponentSeen = 2,
        Played = 3,
        DeckOpening = 4,
        HandClosing = 5,
        MySideboardAtStart = 6,
        OpponentSideboard = 7,
    }

    public enum GamePlatform
    {
        Unknown,
        Mtga,
        Mtgo,
        Paper,
        Custom,
    }

    public enum GameResult
    {
        Unknown,
        Win,
        Loss,
        Draw,
    }

    public enum HealthState
    {
        Healthy,
        Degraded,
        Down,
    }

    public enum MetaSummaryStatus
    {
        Pending,
        Processing,
        Completed,
        Failed,
        Skipped,
    }

    /// <summary>
    /// Unknown is 0, so default(MtgFormat) and an unset field read as Unknown.
    /// </summary>
    public enum MtgFormat
    {
        Unknown,
        Standard,
        Pioneer,
        Modern,
        Legacy,
        Vintage,
        Pauper,
        Commander,
        DuelCommander,
        /// <summary>
        /// No member takes 9. Explorer through Premodern follow as 11 to 14.
        /// </summary>
        Historic = 10,
        Explorer,
        Timeless,
        Alchemy,
        Premodern,
        /// <summary>
        /// Numbering restarts at 16 and leaves 15 unused, so Cedh is 17 and Custom is 18. One
        /// member added after Premodern would take 15, and a second would collide with Limited.
        /// </summary>
        Limited = 16,
        Cedh,
        Custom,
        Brawl = 19,
    }

    /// <summary>
    /// Numbering starts at 1, so an unset provider is 0 and matches no member.
    /// </summary>
    public enum OAuthProvider
    {
        Google = 1,
        Discord = 2,
        Facebook = 3,
        Twitch = 4,
        Reddit = 5,
        Twitter = 6,
    }

    public enum OfferStatus
    {
        Generated,
        Accepted,
        Rejected,
        Expired,
    }

    /// <summary>
    /// Numbering starts at 1, so default(PackageRole) names no role.
    /// </summary>
    public enum PackageRole
    {
        Core = 1,
        Engine = 2,
        Removal = 3,
        Threats = 4,
        Enablers = 5,
        Protection = 6,
        Mana = 7,
        Sideboard = 8,
    }

    public enum PlayerType
    {
        Unspecified,
        Mtgo,
        Mtga,
        Paper,
        All,
    }

    public enum PriceAlertDirection
    {
        Below,
        Above,
    }

    public enum PriceAlertKind
    {
        Threshold,
        PercentMove,
    }

    public enum PriceAlertType
    {
        Paper,
        MTGO,
    }

    public enum ReferralStatus
    {
        Created,
        Active,
        RefereeQualified,
        ReferrerQualified,
        Completed,
        /// <summary>
        /// The statuses above run from 0 to 4, and Voided stays 99 whatever is inserted before it.
        /// </summary>
        Voided = 99,
    }

    public enum ReviewerDecision
    {
        Unknown,
        AcceptedExisting,
        CreatedVariant,
        CreatedNewArchetype,
        MarkedUnknown,
        MarkedRogueBrew,
        SentToRescrape,
        MergedWithExisting,
    }

    public enum ReviewerRecommendedAction
    {
        Unknown,
        AcceptExisting,
        MapToExisting,
        CreateNewArchetype,
        MarkUnknown,
        FixScrape,
        MergeWithExisting,
    }

    public enum SettlementMethod
    {
        Unpaid,
        ManualCash,
        PremiumCredit,
    }

    public enum SideboardOverrideAction
    {
        AlwaysIn,
        NeverIn,
        AlwaysOut,
        NeverOut,
    }

    /// <summary>
    /// Numbering starts at 1, so an unset status is 0 and is neither Active nor Inactive.
    /// </summary>
    public enum StoreStatus
    {
        Active = 1,
        Inactive = 2,
    }

    public enum SubscriptionTier
    {
        Free,
        Premium,
        Pro,
    }

    public enum TeamAuditEventType
    {
        MemberJoined,
        MemberLeft,
        MemberKicked,
        MemberPromoted,
        MemberDemoted,
        CaptaincyTransferred,
        CaptaincyClaimed,
        InviteRegenerated,
        InviteDisabled,
        InviteEnabled,
        TeamRenamed,
        DeckRemovedByModerator,
        MessageRemovedByModerator,
        MemberBanned,
        MemberUnbanned,
        JoinRequestDeclined,
        ApprovalSettingChanged,
    }

    public enum TeamRole
    {
        Member,
        CoCaptain,
        Captain,
    }

    public enum TicketAuthorKind
    {
        User,
        Staff,
        System,
    }

    public enum TicketCategory
    {
        BugReport,
        Support,
        Feedback,
        Other,
    }

    public enum TicketStatus
    {
        New,
        StaffReplied,
        UserReplied,
        Closed,
    }

    /// <summary>
    /// Numbering starts at 1, so default(UpcomingEventSource) names no source.
    /// </summary>
    public enum UpcomingEventSource
    {
        WizardsLocator = 1,
        SelfListed = 2,
        MeleeGg = 3,
        TopDeckGg = 4,
    }

    /// <summary>
    /// Numbering starts at 1, so default(UpcomingEventStatus) names no status.
    /// </summary>
    public enum UpcomingEventStatus
    {
        Scheduled = 1,
        Cancelled = 2,
        Rescheduled = 3,
        Completed = 4,
        Removed = 5,
    }

    /// <summary>
    /// Only DeckViewed is explicit. The rest follow as 2 to 8, so inserting a member shifts every
    /// later value.
    /// </summary>
    public enum UserActivityType
    {
        DeckViewed = 1,
        MatchupViewed,
        CollectionImported,
        PremiumFeatureUsed,
        MetaSummaryViewed,
        FormatMetaViewed,
        ScannerUsed,
        DeckSaved,
    }

    public enum UserRole
    {
        User,
        Paid,
        Manager,
        Admin,
    }

    public enum VerificationOutcome
    {
        NeedsReview,
        AutoVerified,
        ManuallyApproved,
        Rejected,
        Verified,
        Unverified,
    }
}

namespace FenteRen.Core.Models.Companion
{
    public enum CollectionSort
    {
        Name,
        Quantity,
        Price,
        Rarity,
        Set,
    }

    public enum MatchArchetypeSide
    {
        Mine,
        Opponent,
    }

    public enum MtgoCollectionSyncAction
    {
        WaitForClient,
        HoldForCorroboration,
        Send,
        SendForced,
    }

    public enum StatsCategory
    {
        All,
        Constructed,
        Limited,
    }

    public enum StatsPivot
    {
        Deck,
        Format,
        Platform,
        OpponentArchetype,
        Colors,
        Opponent,
        Event,
        ColorMatchup,
    }
}

namespace Catalog.Export
{
    /// <summary>
    /// Each member is a distinct power of two, so members combine with |. For example, Bit0 | Bit3
    /// is 9, and all twenty bits together are 1048575. A new member needs its own explicit power of
    /// two, here 1048576. Left implicit, it would take 524289, which overlaps Bit19 and Bit0.
    /// </summary>
    [Flags]
    public enum FeatureFlags
    {
        /// <summary>
        /// HasFlag(None) is true for every value, so test for no flags with == None.
        /// </summary>
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit11 = 2048,
        Bit12 = 4096,
        Bit13 = 8192,
        Bit14 = 16384,
        Bit15 = 32768,
        Bit16 = 65536,
        Bit17 = 131072,
        Bit18 = 262144,
        Bit19 = 524288,
        Evasion = 1048576,
        CreatureType = 2097152,
        ProgressiveActivation = 4194304,
        ReactiveTriggering = 8388608,
        ActiveAbilityInstant = 16777216,
        ManaRamp = 33554432,
    }

    /// <summary>
    /// Each member carries its number explicitly, so renaming or reordering members leaves existing
    /// values unchanged.
    /// </summary>
    public enum DisplayMode
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
        Option7 = 7,
    }
}

namespace Reporting
{
    public enum SortOrder
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }

    public enum ViewMode
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
    }

    public enum ExportFormat
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
    }

    public enum ReportCategory
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
        Option7 = 7,
        Option8 = 8,
        Option9 = 9,
        Option10 = 10,
        Option11 = 11,
        Option12 = 12,
        Option13 = 13,
        Option14 = 14,
        Option15 = 15,
    }

    public enum PaymentState
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
    }

    public enum NotificationLevel
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Error = 5,
        Warning = 6,
        Info = 7,
    }

    public enum ThemeChoice
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
    }

    public enum LogSeverity
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
        Option7 = 7,
        Critical = 8,
    }
}

namespace Catalog
{
    public enum ImportStatus
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
    }

    public enum SyncPhase
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }

    public enum CacheLevel
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
    }

    public enum RetryPolicy
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }
}

namespace App.ArticleScoring
{
    using Api.Clients;
    using App.Bindings;
    using App.Reporting;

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
        Task<DeckSummary> GetMetaSnapshot(FenteRen.Core.Entities.Enums.MtgFormat format, int days = 180, int limit = 20, CancellationToken cancellationToken = default);
    }

    public interface ICardCatalogService
    {
        Task<DeckList> GetCardCatalog(bool forceRefresh = false, CancellationToken cancellationToken = default);
        Task<DeckList> GetCardCatalogPage(bool forceRefresh = false, int maxCards = 200000, CancellationToken cancellationToken = default);
        Task<DeckList> RebuildCardCatalog(bool forceRefresh = false, int maxCards = 500000, CancellationToken cancellationToken = default);
    }

    public interface IArchetypeRepository
    {
        Task<DeckImportSource> ImportDeck(CardSearchQuery query, string source, bool classify = true, bool save = true, CancellationToken cancellationToken = default);
        Task<ArchetypeRecord> LoadDeck(int deckId, DeckImportSource source, string actor = "System", CancellationToken cancellationToken = default);
        Task<ArchetypeRecord> GetDeck(int id, CancellationToken cancellationToken = default);
        Task RemoveDeck(int id, CancellationToken cancellationToken = default);
        Task PurgeDecks(CancellationToken cancellationToken = default);
        Task<IEnumerable<DeckRecord>> ListDecksByFormat(string format = null, bool activeOnly = true, CancellationToken cancellationToken = default);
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
        Task<IEnumerable<ArchetypeReview>> GetRecentDualModelReviews(string format = null, int limit = 200, CancellationToken cancellationToken = default);
        Task AssignArchetypeName(int deckId, string name, CancellationToken cancellationToken = default);
        Task AssignArchetypeVersion(int deckId, int? archetypeId, string assignedBy, CancellationToken cancellationToken = default);
        /// <summary>
        /// The tuple elements are unnamed, so callers read the deck as Item1 and the archetype as
        /// Item2.
        /// </summary>
        Task<ValueTuple<DeckRecord, ArchetypeRecord>> CreateArchetypeWithDeck(int deckId, string archetypeName, string createdBy, CancellationToken cancellationToken = default);
        Task<ArchetypeRecord> MergeArchetypes(int sourceId, int targetId, string mergedBy, CancellationToken cancellationToken = default);
        Task<MatchRecord> FindDeckMatches(string deckText, string format, int? archetypeId, string source, bool includeSideboard = true, bool strict = false, CancellationToken cancellationToken = default);
        Task<MatchRecord> GetMatchRecord(int id, CancellationToken cancellationToken = default);
        Task<IEnumerable<MatchRecord>> ListRecentMatches(int count = 10, CancellationToken cancellationToken = default);
        Task<bool> ProcessMatchBatch(int batchSize = 50, CancellationToken cancellationToken = default);
        Task<int> CountMatches(CancellationToken cancellationToken = default);
        Task SwapDeckSlots(int firstId, int secondId, CancellationToken cancellationToken = default);
        Task ReleaseDeckLock(int id, CancellationToken cancellationToken = default);
        Task PurgeOldMatches(int keep = 10, CancellationToken cancellationToken = default);
        Task<Dictionary<string, decimal>> CalculateDeckPrices(string deckText, string currency, CancellationToken cancellationToken = default);
        Task<PriceReport> GetCardSuggestions(string deckText, string format, int limit = 3, CancellationToken cancellationToken = default);
    }

    public enum RefreshInterval
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Unknown = 5,
    }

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
        Task<IReadOnlyList<EventRecord>> SearchEventsByArea(string provider, IReadOnlyCollection<string> serviceAreas, int limit, DateTime from, DateTime to, CancellationToken cancellationToken = default);
        Task<int> CountEventsSince(DateTime since, CancellationToken cancellationToken = default);
        Task<int> CountEvents(CancellationToken cancellationToken = default);
    }

    public interface IRuleSetService
    {
        Task<FormatConfig> GetFormatConfig(FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        Task<IEnumerable<FenteRen.Core.Entities.Enums.MtgFormat>> ListFormats(CancellationToken cancellationToken = default);
        Task<RuleSet> CreateRuleSet(FenteRen.Core.Entities.Enums.MtgFormat format, RuleSetDraft draft, CancellationToken cancellationToken = default);
        Task<List<RuleSet>> ListRuleSets(FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        Task<RuleSetExecution> ExecuteRuleSet(FenteRen.Core.Entities.Enums.MtgFormat format, RuleSet ruleSet, string executedBy = null, CancellationToken cancellationToken = default);
        Task<RuleSetPreview> PreviewRuleSet(FenteRen.Core.Entities.Enums.MtgFormat format, bool dryRun = true, string executedBy = null, CancellationToken cancellationToken = default);
        Task<List<RuleRun>> ListRuleRuns(FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        Task<int> DeleteRuleSets(FenteRen.Core.Entities.Enums.MtgFormat format, bool includeActive = false, string deletedBy = null, CancellationToken cancellationToken = default);
        Task<Dictionary<string, int>> CountRulesByFormat(CancellationToken cancellationToken = default);
        Task<IssueFix> MarkIssueFixed(string issueId, string fixedBy = null, CancellationToken cancellationToken = default);
        Task<IssueReport> GetIssueReport(string issueId, FenteRen.Core.Entities.Enums.MtgFormat format, CancellationToken cancellationToken = default);
        /// <summary>
        /// The default is null, which differs from MtgFormat.Unknown (0).
        /// </summary>
        Task<CopyTally> GetFormatHealth(FenteRen.Core.Entities.Enums.MtgFormat? format = default, CancellationToken cancellationToken = default);
        Task<List<RuleRun>> GetRecentRuleRuns(FenteRen.Core.Entities.Enums.MtgFormat format, int count = 3, CancellationToken cancellationToken = default);
        Task<int> PurgeRuleSets(FenteRen.Core.Entities.Enums.MtgFormat format, int keep = 3, string deletedBy = null, CancellationToken cancellationToken = default);
        Task<int> PurgeAllRuleSets(int keep = 1, string deletedBy = null, CancellationToken cancellationToken = default);
    }

    public interface IDeckAnalyzer
    {
        Task<SearchQuery> AnalyzeDeckList(FenteRen.Core.Entities.Enums.MtgFormat format, IReadOnlyList<RenameRule> entries, bool includeSideboard, CancellationToken cancellationToken = default);
    }
}

namespace App.Cards
{
    public interface ICollectionSync
    {
        Task<VersionNumber> GetCollectionSnapshot(CancellationToken cancellationToken = default);
        Task<VersionNumber> GetCollectionSnapshotByIds(IReadOnlyCollection<int> ids, CancellationToken cancellationToken = default);
        Task<bool> IsCardOwned(int cardId, CancellationToken cancellationToken = default);
    }

    public interface IPendingItemQueue
    {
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
