/*
 * Mutable display settings in which Title and Subtitle default to IdGenerator strings and Quantity
 * defaults to zero.
 */
using Resources;

namespace App.Cards;

public class DisplayOptions
{
    public string Title { get; set; } = IdGenerator.wat();

    public int Quantity { get; set; }

    public string Subtitle { get; set; } = IdGenerator.wcy();
}
