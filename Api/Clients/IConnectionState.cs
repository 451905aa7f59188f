/*
 * Declares connection state set and reset per string connection identifier, with a parameterless
 * StateChanged event, a connected flag and an integer count.
 */
using System;

namespace Api.Clients;

public interface IConnectionState
{
    event Action StateChanged;

    bool IsConnected { get; }

    int ConnectionCount { get; }

    void SetConnectionState(string connectionId, bool connected);

    void ResetConnection(string connectionId);
}
