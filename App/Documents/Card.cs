/*
 * Describes a card as a plain settable data object whose only computed default is Slug, which is
 * drawn from Resources.IdGenerator.wat() once per constructed instance.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Documents;

public class Card
{
    public int Id { get; set; }
    public string Title { get; set; }
    public string Slug { get; set; } = Resources.IdGenerator.wat();
    public string SetCode { get; set; }
    public string Rarity { get; set; }
    public string Artist { get; set; }
    public int Number { get; set; }
    public CardSupportStatus Support { get; set; }
    public string Language { get; set; }
    public string Frame { get; set; }
    public System.DateTime Added { get; set; }
    public System.DateTime Modified { get; set; }
    public string Notes { get; set; }
    /// <summary>
    /// Nullable, so a card can exist with no Retired time set.
    /// </summary>
    public System.DateTime? Retired { get; set; }
    public CardEdition Pricing { get; set; }
}
