/*
 * Immutable card statistics, compared by value.
 */
namespace Api.Services
{
    /// <summary>
    /// Locked is true unless it is passed.
    /// </summary>
    public record CardStats(bool Enabled, float Ratio, string Name, string Code, string Note, bool Locked = true);
}
