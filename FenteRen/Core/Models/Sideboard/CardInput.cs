namespace FenteRen.Core.Models.Sideboard;

/// <summary>A card name with its count, as a deck list hands it in.</summary>
public sealed record CardInput(string CardName, int Quantity);
