/*
 * Positional record of three integer parts, compared by value across all three.
 */
namespace App.Cards;

public record VersionNumber(int Major, int Minor, int Patch)
{
}
