using FenteRen.Core.Entities.Enums;
using Abstractions;

namespace Api.Services;

/// <summary> Service for recognizing cards from photos </summary>
public interface IRecognizer2
{
    /// <summary> Recognize cards in an image </summary>
    /// <param name="imageData"> Raw image bytes </param>
    /// <param name="method"> Recognition mode to use </param>
    /// <param name="minConfidence"> Minimum confidence threshold </param>
    /// <param name="limit"> Maximum number of card matches to return </param>
    /// <param name="cancellationToken"> Cancellation token </param>
    /// <returns> Collection of detected cards </returns>
    Task<IEnumerable<ProductRecord>> RecognizeWords(byte[] imageData, DetectionMode method = DetectionMode.Hybrid, int minConfidence = 10, int limit = 15, CancellationToken cancellationToken = default);

    /// <summary> Add a card image to the database </summary>
    /// <param name="cardData"> Card image bytes to add to database </param>
    /// <param name="cancellationToken"> Cancellation token </param>
    /// <returns> Identifier assigned to the card </returns>
    Task<ulong> ComputeChecksum(byte[] cardData, CancellationToken cancellationToken = default);

    /// <summary> Search for cards by name in the database </summary>
    /// <param name="cardName"> Card name to search for </param>
    /// <param name="setCode"> Optional set code filter </param>
    /// <param name="cancellationToken"> Cancellation token </param>
    /// <returns> Collection of matching cards from database </returns>
    Task<IEnumerable<CatalogItem>> SearchCardsByNameAsync(string cardName, string? setCode = null, CancellationToken cancellationToken = default);

    /// <summary> Delete the card recognition database </summary>
    /// <param name="cancellationToken"> Cancellation token </param>
    /// <returns> Task representing the async operation </returns>
    Task WarmUp(CancellationToken cancellationToken = default);

    /// <summary> Score an image </summary>
    /// <param name="imageData"> Raw image bytes </param>
    /// <param name="method"> Recognition mode to use </param>
    /// <param name="cancellationToken"> Cancellation token </param>
    /// <returns> The score, zero by default </returns>
    public Task<float> ScoreImage(byte[] imageData, DetectionMode method = DetectionMode.Hybrid, CancellationToken cancellationToken = default) => Task.FromResult(0f);
}
