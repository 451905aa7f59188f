namespace Api.Services;

/// <summary>
/// Bundles a success flag, text, its lines, a confidence and an optional error message.
/// </summary>
public record PageResult(bool Success, string Text, IEnumerable<TextLine> Lines, float Confidence, string? ErrorMessage);
