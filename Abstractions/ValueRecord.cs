namespace Abstractions;

/// <summary>
/// A typed value with its text and a count.
/// </summary>
public sealed record ValueRecord(
    ValueKind Kind,
    string Text,
    int Count)
{
    /// <summary>
    /// The weight derived from the kind: the count for counted kinds,
    /// zero for ignored values and one otherwise.
    /// </summary>
    public double Weight
    {
        get
        {
            int weight;
            switch (Kind)
            {
                case ValueKind.Counted:
                    weight = Count;
                    break;
                // Weighted follows the counted rule too, so a negative count gives a negative
                // weight.
                case ValueKind.Weighted:
                    weight = Count;
                    break;
                case ValueKind.Ignored:
                    weight = 0;
                    break;
                // Any other kind, including undeclared enum values, weighs one.
                default:
                    weight = 1;
                    break;
            }
            // Widened from int, so the weight is always a whole number.
            return weight;
        }
    }
}
