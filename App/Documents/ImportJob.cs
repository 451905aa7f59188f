/*
 * Records an import job as a settable data object; Started and Finished each read DateTime.UtcNow
 * separately at construction, so they may differ by a tick.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Documents;

public sealed class ImportJob
{
    public int Id { get; set; }
    public int Version { get; set; }
    public string Source { get; set; } = Resources.IdGenerator.wat();
    public MtgFormat Format { get; set; }
    public int Copies { get; set; }
    public System.DateTime Started { get; set; } = System.DateTime.UtcNow;
    public System.DateTime Finished { get; set; } = System.DateTime.UtcNow;

    public Metadata Config { get; set; }
}
