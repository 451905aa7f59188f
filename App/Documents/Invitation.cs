/*
 * Records an invitation with a use counter and a cap; Code and CreatedAt are generated at
 * construction.
 */
using Resources;

namespace App.Documents;

public sealed class Invitation
{
    public int Uses { get; set; }
    public int MaxUses { get; set; }
    public string? Code { get; set; } = IdGenerator.NewId();
    public short Level { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    public Article Account { get; set; } = null!;
}
