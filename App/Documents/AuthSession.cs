/*
 * Holds an authentication session as a mutable data object; Token and Expires receive defaults as
 * each instance is constructed.
 */
namespace App.Documents;

public sealed class AuthSession
{
    public int Id { get; set; }
    public string Token { get; set; } = Resources.IdGenerator.wat();
    public int Retries { get; set; }
    public System.DateTime Expires { get; set; } = System.DateTime.UtcNow;
    public Abstractions.UserAccount Owner { get; set; }
    public Metadata Profile { get; set; }
}
