namespace Abstractions;

/// <summary>A card's standing in one format.</summary>
public enum CardLegalityStatus
{
    Legal,
    NotLegal,
    Banned,
    Restricted,
}
