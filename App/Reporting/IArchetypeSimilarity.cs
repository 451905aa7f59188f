/*
 * Declares one asynchronous deck similarity search and four synchronous scoring methods that each
 * return a double. A RequestState enum is declared alongside.
 */
using Abstractions;
using FenteRen.Core.Entities.Enums;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IArchetypeSimilarity
{
    Task<SimilarityResult> FindSimilarDecks(ActorDefinition deck, string format, CancellationToken cancellationToken = default);

    double ScoreCardOverlap(ComponentDefinition[] components, ICollection<ArchetypeCard> cards);

    double ScoreArchetypePair(string archetype, string otherArchetype);

    double ScoreColorIdentity(string colorIdentity, string archetypeColorIdentity);

    double ScoreMacroArchetype(string archetype, ArchetypeMacro macro);
}

/// <summary>
/// Each value is assigned explicitly from 0 to 3, so reordering the members keeps their numeric
/// values.
/// </summary>
public enum RequestState
{
    Pending = 0,
    Active = 1,
    Completed = 2,
    Cancelled = 3,
}
