/*
 * Holds an inventory entry as a plain settable data object, with Created stamped in UTC when each
 * instance is constructed.
 */
using FenteRen.Core.Entities.Enums;

#pragma warning disable CS1591

namespace App.Documents;

public sealed class InventoryItem
{
    public int Id { get; set; }
    public int Version { get; set; }
    public MtgFormat Format { get; set; }
    public decimal Price { get; set; }
    public int Quantity { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Label { get; set; }
    public string Tag { get; set; }
    public string Code { get; set; }
    public string Note { get; set; }
    public System.DateTime Created { get; set; } = System.DateTime.UtcNow;

    public Metadata Detail { get; set; }
}
