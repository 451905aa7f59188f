/*
 * Domain enums shared across the app: Deck and DeckDocument carry MtgFormat, MatchOutcome carries
 * GameResult, ParseResult carries DataQuality and DeckValidationResult carries
 * VerificationOutcome. Most enums number their members from 0 in the declared order, so the first
 * member is the value of a field that was never set. Several start at 1 or set their numbers in
 * blocks, which leaves gaps that no member names.
 */
namespace FenteRen.Core.Entities.Enums
{
    /// <summary>
    /// LegacyAssigned is 0 and so the value of an unset field; Unknown sits at 5, not at 0.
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
    /// Active is 0, so an unset status reads Active; Unknown is 7.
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
    /// Numbering starts at 1, so default(ArchetypeTagCategory), which is 0, matches no member and
    /// Enum.IsDefined returns false for it.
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
        /// Other is pinned at 99 while the members above it run 0 to 14, leaving 15 to 98 free for
        /// kinds added after DataAnalysis.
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

    public enum AttendanceStatus
    {
        /// <summary>
        /// Starts at 1: an unset field holds 0, which is none of Going, Interested or NotGoing.
        /// </summary>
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

    /// <summary>
    /// Safe is 0, the value of an unset field.
    /// </summary>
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
        /// <summary>
        /// FullLog is 0: a ParseResult built without setting Quality reads FullLog, while
        /// ParseResult.Empty sets the quality it is given.
        /// </summary>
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

    /// <summary>
    /// Main is 0, so an unset board reads Main.
    /// </summary>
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

    public enum EmailCategory
    {
        /// <summary>
        /// Numbers are set from 1, so 0 matches no category.
        /// </summary>
        Transactional = 1,
        ProductLifecycle = 2,
        Marketing = 3,
    }

    public enum EmailSendStatus
    {
        /// <summary>
        /// Values 1 to 9 are set one by one, so reordering the members leaves each number
        /// unchanged.
        /// </summary>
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

    public enum EmailType
    {
        /// <summary>
        /// Types come in blocks from 1, 10 and 20, so 6 to 9 and 15 to 19 match no member.
        /// </summary>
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
        /// <summary>
        /// The blocks end at LastChanceQualifier 6, MagicFest 17 and ArenaDirect 23; the 30 block
        /// runs to StandardShowdown at 39, so Sealed at 40 follows with no gap.
        /// </summary>
        Unknown,
        League,
        Preliminary,
        Challenge,
        Showcase,
        Super,
        LastChanceQualifier,
        FridayNightMagic = 10,
        StoreChampionship,
        RegionalChampionshipQualifier,
        RegionalChampionship,
        ProTour,
        WorldChampionship,
        GrandPrix,
        MagicFest,
        ArenaOpen = 20,
        QualifierWeekend,
        MythicQualifier,
        ArenaDirect,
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
        /// <summary>
        /// None is 0, so an unset fallback reads None.
        /// </summary>
        None,
        FormatSpecific,
        Universal,
    }

    public enum GameCardZone
    {
        /// <summary>
        /// Every member has an explicit number, 0 to 7 with none skipped, so the numbers don't
        /// depend on the order of declaration.
        /// </summary>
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
        /// <summary>
        /// Unknown is 0, so an unset GameResult reads Unknown rather than Win or Loss.
        /// </summary>
        Unknown,
        Win,
        Loss,
        Draw,
    }

    public enum HealthState
    {
        /// <summary>
        /// Healthy is 0, the value of an unset field.
        /// </summary>
        Healthy,
        Degraded,
        Down,
    }

    public enum MetaSummaryStatus
    {
        /// <summary>
        /// Pending is 0, so an unset status reads Pending.
        /// </summary>
        Pending,
        Processing,
        Completed,
        Failed,
        Skipped,
    }

    public enum MtgFormat
    {
        /// <summary>
        /// Unknown is 0, the format of a Deck or DeckDocument whose Format was never set.
        /// </summary>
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
        /// Historic is pinned at 10, so DuelCommander at 8 is followed by an unnamed 9; Explorer to
        /// Premodern then run 11 to 14.
        /// </summary>
        Historic = 10,
        Explorer,
        Timeless,
        Alchemy,
        Premodern,
        /// <summary>
        /// Limited jumps to 16, leaving 15 unnamed; Cedh and Custom take 17 and 18, so Brawl's
        /// explicit 19 equals the number it would get anyway.
        /// </summary>
        Limited = 16,
        Cedh,
        Custom,
        Brawl = 19,
    }

    public enum OAuthProvider
    {
        /// <summary>
        /// Starts at 1; 0 names no provider.
        /// </summary>
        Google = 1,
        Discord = 2,
        Facebook = 3,
        Twitch = 4,
        Reddit = 5,
        Twitter = 6,
    }

    public enum OfferStatus
    {
        /// <summary>
        /// Generated is 0, so an unset offer reads Generated.
        /// </summary>
        Generated,
        Accepted,
        Rejected,
        Expired,
    }

    public enum PackageRole
    {
        /// <summary>
        /// Starts at 1; 0 names no role, and Sideboard is 8.
        /// </summary>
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
        /// <summary>
        /// Unspecified is 0 and All is 4.
        /// </summary>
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
        /// Voided is pinned at 99, apart from the 0 to 4 that the states above it run through.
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

    public enum StoreStatus
    {
        /// <summary>
        /// Starts at 1, so 0 is neither Active nor Inactive.
        /// </summary>
        Active = 1,
        Inactive = 2,
    }

    public enum SubscriptionTier
    {
        /// <summary>
        /// Free is 0, so an unset tier reads Free; Premium is 1 and Pro is 2.
        /// </summary>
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
        /// <summary>
        /// Member is 0, CoCaptain 1 and Captain 2, so numeric order follows declaration order.
        /// </summary>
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
        /// <summary>
        /// New is 0, so an unset ticket status reads New.
        /// </summary>
        New,
        StaffReplied,
        UserReplied,
        Closed,
    }

    public enum UpcomingEventSource
    {
        /// <summary>
        /// Starts at 1; 0 matches no source.
        /// </summary>
        WizardsLocator = 1,
        SelfListed = 2,
        MeleeGg = 3,
        TopDeckGg = 4,
    }

    public enum UpcomingEventStatus
    {
        /// <summary>
        /// Starts at 1; 0 matches no status, and Removed is 5.
        /// </summary>
        Scheduled = 1,
        Cancelled = 2,
        Rescheduled = 3,
        Completed = 4,
        Removed = 5,
    }

    public enum UserActivityType
    {
        /// <summary>
        /// DeckViewed is set to 1 and the rest count on from it, so MatchupViewed is 2 and
        /// DeckSaved is 8.
        /// </summary>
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
        /// <summary>
        /// User is 0 and Admin is 3, in declared order.
        /// </summary>
        User,
        Paid,
        Manager,
        Admin,
    }

    public enum VerificationOutcome
    {
        /// <summary>
        /// NeedsReview is 0, so a DeckValidationResult whose VerificationOutcome was never set
        /// reads NeedsReview.
        /// </summary>
        NeedsReview,
        AutoVerified,
        ManuallyApproved,
        Rejected,
        Verified,
        Unverified,
    }
}
