/*
 * Defines immutable value records for schedule settings, three-dimensional sizes, measurements and
 * labelled values, plus a tagged item whose display text depends on its Contact kind. Computed
 * properties derive their results only from the record's own fields.
 */
using App.Documents;

namespace Api.Services {
    public record ScheduleRecord(System.Nullable<System.DateTime> StartTime, System.Nullable<System.DateTime> EndTime, System.Nullable<System.DateTime> ExpiresAt, int RetryCount, int MaxRetries, int BatchSize, int TimeoutSeconds, bool IsEnabled);

    public readonly record struct Dimensions(int Width, int Height, int Depth) {
        public int LargestSide {
            get {
                // Nested Max picks the biggest of the three sides, so (3, 7, 5) gives 7.
                return System.Math.Max(Width, System.Math.Max(Height, Depth));
            }
        }
        public bool IsNonEmpty {
            get {
                // Any one positive side is enough, so (0, 0, 4) counts as non-empty even though
                // its volume is zero.
                return Width > 0 || Height > 0 || Depth > 0;
            }
        }
    }

    public record Measurement2(double Magnitude, int Precision, int Scale);

    public record LabeledValue(int Code, double Weight, string Label);

    public sealed record TaggedItem(Contact Kind, string Name = null, System.Nullable<int> Priority = null) {
        public string DisplayLabel {
            get {
                switch (Kind) {
                    case Contact.Named:
                        // A null Name concatenates as empty, leaving only the prefix.
                        return Resources.IdGenerator.zow() + Name;
                    case Contact.Numbered:
                        // A null Priority interpolates as an empty string.
                        return $"{Resources.IdGenerator.zov()}{Priority}";
                    default:
                        // Every Kind other than Named and Numbered uses this prefix with Name.
                        return Resources.IdGenerator.zox() + Name;
                }
            }
        }
    }
}
