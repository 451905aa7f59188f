namespace Api.Services;

/// <summary>
/// Integer rectangle given by its minimum and maximum X and Y coordinates.
/// </summary>
public record PixelBox(int XMin, int YMin, int XMax, int YMax);
