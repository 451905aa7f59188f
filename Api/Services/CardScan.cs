/*
 * Immutable card scan in which only Image is required.
 */
namespace Api.Services
{
    /// <summary>
    /// Record equality compares the byte arrays by reference.
    /// </summary>
    public record CardScan(byte[] Image, byte[] Front = null, byte[] Back = null, byte[] Chip = null, string Holder = null, string Expiry = null, bool Signed = true, float Scale = 0f, bool Printable = true, byte[] Signature = null, bool Active = true);
}
