/*
 * Immutable card values, compared by value.
 */
namespace Api.Services
{
    /// <summary>
    /// Visible is true unless it is passed.
    /// </summary>
    public record CardData(bool Active, string Title, string Subtitle, string Description, float Weight, string Label, string Tag, bool Visible = true);
}
