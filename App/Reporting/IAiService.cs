/*
 * Declares asynchronous deck, prompt and embedding operations, plus a synchronous IsAvailable
 * flag. Every asynchronous call accepts a cancellation token.
 */
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Accounts;
using Catalog.Export;
using Reporting;

namespace App.Reporting;

public interface IAiService
{
    bool IsAvailable { get; }

    Task<string> CompleteChat(string systemPrompt, IEnumerable<DeckEntry> deckEntries, CancellationToken cancellationToken = default);

    Task<ArchetypeRecord> CreateDeckDraft(string format, string archetype, IEnumerable<string> cardNames, CancellationToken cancellationToken = default);

    /// <summary>
    /// GenerateDeck and RegenerateDeck take identical arguments, including a nullable DeckFormat,
    /// but return a nullable ImportResult and a nullable ExportResult respectively.
    /// </summary>
    Task<ImportResult?> GenerateDeck(string format, string archetype, string instructions, DeckFormat? deckFormat, CancellationToken cancellationToken = default);

    Task<ExportResult?> RegenerateDeck(string format, string archetype, string instructions, DeckFormat? deckFormat, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes wins, losses, draws and a player count as separate integers, together with a card name
    /// array. sourceName is optional.
    /// </summary>
    Task<AnalysisReport> AnalyzeDeckList(string format, string archetype, string deckText, int wins, int losses, int draws, int players, string[] cardNames, string? sourceName = null, CancellationToken cancellationToken = default);

    Task<ReviewResult> ReviewDeck(ReviewRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// The cancellation token comes third here, ahead of operation, maxTokens, reasoningEffort and
    /// imageDetail. Those optional arguments must follow it or be passed by name. maxTokens
    /// defaults to null.
    /// </summary>
    Task<string?> SendPrompt(string systemPrompt, string userPrompt, CancellationToken cancellationToken = default, string? operation = null, int? maxTokens = default, string? reasoningEffort = null, string? imageDetail = null);

    /// <summary>
    /// Takes the same optional strings as SendPrompt, but maxTokens is non-nullable with a default
    /// of 2000, and the token comes last.
    /// </summary>
    Task<string?> AskWithPrompts(string systemPrompt, string userPrompt, int maxTokens = 2000, string? operation = null, string? reasoningEffort = null, string? imageDetail = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns a nullable float array.
    /// </summary>
    Task<float[]?> EmbedText(string text, CancellationToken cancellationToken = default);

    /// <summary>
    /// overwrite defaults to false.
    /// </summary>
    Task<ActorDefinition> SaveDeckDraft(ItemDefinition item, bool overwrite = false, CancellationToken cancellationToken = default);

    Task<Sample> CompareDeckDrafts(ItemDefinition item, ActorDefinition actor, CancellationToken cancellationToken = default);
}
