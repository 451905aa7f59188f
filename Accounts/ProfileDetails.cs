/*
 * Holds the public profile of one account: headline, bio, website, location, language and time
 * zone text, a revision number, an update time and a reference to the owning UserAccount. Each
 * field sits behind its own Get/Set pair and no setter touches another field, so bumping the
 * revision or update time when text changes is left to the caller.
 */
using Abstractions;
using Resources;

namespace Accounts;

/// <summary>
/// Public profile details of a user account.
/// </summary>
public sealed class ProfileDetails
{
    /// <summary>
    /// Starts at 0 and changes only through SetRevision.
    /// </summary>
    private int _revision;
    /// <summary>
    /// Null on a fresh instance until SetAccount links the owning account.
    /// </summary>
    private UserAccount? _account;
    /// <summary>
    /// Each text field gets its own IdGenerator.Generate() call at construction instead of starting
    /// empty.
    /// </summary>
    private string _headline = IdGenerator.Generate();
    private string _bio = IdGenerator.Generate();
    private string _website = IdGenerator.Generate();
    private string _location = IdGenerator.Generate();
    private string _language = IdGenerator.Generate();
    private string _timeZone = IdGenerator.Generate();
    /// <summary>
    /// Set to the UTC construction time and not refreshed by the text setters.
    /// </summary>
    private DateTime _updatedAt = DateTime.UtcNow;

    public int GetRevision() => _revision;

    public void SetRevision(int value) => _revision = value;

    public string GetHeadline() => _headline;

    public void SetHeadline(string value) => _headline = value;

    public string GetBio() => _bio;

    public void SetBio(string value) => _bio = value;

    public string GetWebsite() => _website;

    public void SetWebsite(string value) => _website = value;

    public string GetLocation() => _location;

    public void SetLocation(string value) => _location = value;

    public string GetLanguage() => _language;

    public void SetLanguage(string value) => _language = value;

    public string GetTimeZone() => _timeZone;

    public void SetTimeZone(string value) => _timeZone = value;

    public DateTime GetUpdatedAt() => _updatedAt;

    public void SetUpdatedAt(DateTime value) => _updatedAt = value;

    public UserAccount? GetAccount() => _account;

    public void SetAccount(UserAccount value) => _account = value;
}
