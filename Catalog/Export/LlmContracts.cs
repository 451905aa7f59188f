/*
 * Immutable records holding analysis results: a deck data-quality verdict, an archetype proposal
 * and an archetype suggestion. Each ends with raw response JSON, token count and response time,
 * which default to null when omitted.
 */
using FenteRen.Core.Entities.Enums;

namespace Catalog.Export;

/// <summary>
/// Nothing here checks that Confidence lies in any range or that ReasonCodes is non-empty.
/// </summary>
public sealed record AnalysisReport(
    DeckDataQualityStatus Status,
    double Confidence,
    string[] ReasonCodes,
    string Reasoning,
    DataQualityRecommendedAction RecommendedAction,
    string? RawResponseJson = null,
    int? TokensUsed = null,
    int? ResponseTimeMs = null);

/// <summary>
/// The matched archetype and core card are nullable, so a proposal can carry neither.
/// </summary>
public sealed record ExportResult(
    ArchetypeReviewType ProposalType,
    string SuggestedArchetype,
    string? SuggestedCoreCard,
    string? MatchedExistingArchetype,
    double Confidence,
    string[] EvidenceCards,
    string? ClusterSignature,
    ReviewerRecommendedAction RecommendedAction,
    string Reasoning,
    string? RawResponseJson = null,
    int? TokensUsed = null,
    int? ResponseTimeMs = null);

/// <summary>
/// Both suggestion fields are nullable, so a result may hold only evidence and missing signals.
/// </summary>
public sealed record ImportResult(
    string? SuggestedArchetypeExtension,
    string? SuggestedArchetype,
    double Confidence,
    string[] EvidenceCards,
    string[] MissingCoreSignals,
    string Reasoning,
    string? RawResponseJson = null,
    int? TokensUsed = null,
    int? ResponseTimeMs = null);
