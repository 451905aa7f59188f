namespace App.Bindings
{
    /// <summary>
    /// Draft log settings for one account.
    /// </summary>
    public sealed record DraftLogOptions(string Account, bool IsEnabled, string DraftLogPath);
}
