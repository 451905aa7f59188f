/*
 * Immutable record pairing a subscription tier with its per-feature count limits, three feature
 * flags and renewal date.
 */
using System;
using FenteRen.Core.Entities.Enums;

namespace Api.Services;

public record SubscriptionPlan(
    SubscriptionTier Tier,
    int MaxDecks,
    int MaxCards,
    int MaxImports,
    int MaxSearches,
    int MaxExports,
    int MaxSyncs,
    int MaxSavedLists,
    bool AdsEnabled,
    bool PrioritySupport,
    bool BetaAccess,
    DateTime RenewsOn);
