namespace ConfidenceIntervals;

/// <summary>
/// Provides a primary and a secondary numeric value.
/// </summary>
public interface IMeasurable
{
    double GetPrimaryValue();
    double GetSecondaryValue();
}
