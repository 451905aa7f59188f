/*
 * Declares five synchronous logging calls, one per level name, each taking only a message string.
 */
namespace Api.Clients;

public interface ILogSink
{
    void LogInfo(string message);
    void LogWarning(string message);
    void LogError(string message);
    void LogDebug(string message);
    void LogTrace(string message);
}
