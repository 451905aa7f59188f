namespace Api.Services;

/// <summary>
/// Pairs one piece of text with a float confidence and its PixelBox bounds.
/// </summary>
public record TextLine(string Text, float Confidence, PixelBox Bounds);
