/*
 * Kinds a value record can take; each decides how Weight is derived.
 */
namespace Abstractions;

public enum ValueKind
{
    Counted,
    Weighted,
    Ignored,
}
