namespace ConfidenceIntervals;

/// <summary>
/// Provides a primary and a secondary numeric value.
/// </summary>
public interface IMeasurable
{
    /// <summary>
    /// SpecialName marks this method in metadata as special to compilers and tools.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    double GetPrimaryValue();
    [global::System.Runtime.CompilerServices.SpecialName]
    double GetSecondaryValue();
}
