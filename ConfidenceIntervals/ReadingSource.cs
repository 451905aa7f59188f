namespace ConfidenceIntervals;

/// <summary>
/// Selects which value of a measurable item is read.
/// </summary>
public enum ReadingSource
{
    /// <summary>
    /// Primary is zero, so a default ReadingSource reads the primary value.
    /// </summary>
    Primary,
    Secondary
}
