namespace Catalog.Export;

/// <summary>
/// Constants and helpers for great-circle distance and bounding-box computation on WGS84 coordinates.
/// </summary>
public static class GeoMath
{
    /// <summary>Mean Earth radius in kilometres — used by the Haversine formula.</summary>
    public const double EarthRadiusKm = 6371.0088;

    /// <summary>Kilometres per statute mile.</summary>
    public const double MilesToKm = 1.609344;

    /// <summary>Great-circle distance between two WGS84 lat/lng points, in kilometres (Haversine).</summary>
    public static double DistanceKm(double lat1, double lng1, double lat2, double lng2)
    {
        // Differences are taken in degrees and converted afterwards, so a pair of points
        // straddling ±180° longitude gives a long way round, not the short hop.
        double dLat = ToRadians(lat2 - lat1);
        double dLng = ToRadians(lng2 - lng1);

        double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);

        // Rounding can push sqrt(h) slightly above 1, and Asin would then return NaN, so it is
        // clamped.
        return 2 * EarthRadiusKm * Math.Asin(Math.Min(1, Math.Sqrt(h)));
    }

    /// <summary>Conservative bounding box around (<paramref name="lat" />, <paramref name="lng" />) covering a radius of <paramref name="radiusKm" />. Returns (latMin, latMax, lngMin, lngMax). The lat span is constant; the lng span widens toward the poles, so we floor the cos at 0.01 to avoid division by zero near ±90°.</summary>
    public static (double latMin, double latMax, double lngMin, double lngMax) BoundingBox(double lat, double lng, double radiusKm)
    {
        // One degree of latitude is taken as 111.32 km, so a 50 km radius spans about 0.449° each
        // way.
        double latDelta = radiusKm / 111.32;
        double cosLat = Math.Max(0.01, Math.Cos(ToRadians(lat)));
        // At 60° latitude cos is 0.5, so 50 km becomes about 0.898° of longitude.
        double lngDelta = radiusKm / (111.32 * cosLat);

        return (lat - latDelta, lat + latDelta, lng - lngDelta, lng + lngDelta);
    }

    private static double ToRadians(double degrees) =>
        degrees * Math.PI / LayoutLimits.HalfTurnDegrees;
}
