/*
 * Holds a float rectangle as four edges: Left, Top, Right, Bottom.
 */
namespace Api.Services;

public record BoundsF(float Left, float Top, float Right, float Bottom);
