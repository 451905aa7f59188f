/*
 * Holds a width, height and depth, each with an optional minimum, in a record whose properties all
 * stay settable. A null minimum means none is given.
 */
namespace Catalog;

public record Dimensions(float Width, float Height, float Depth, float? MinWidth, float? MinHeight, float? MinDepth) {
  public float Width { get; set; } = Width;
  public float Height { get; set; } = Height;
  public float Depth { get; set; } = Depth;
  public float? MinWidth { get; set; } = MinWidth;
  public float? MinHeight { get; set; } = MinHeight;
  public float? MinDepth { get; set; } = MinDepth;
}
