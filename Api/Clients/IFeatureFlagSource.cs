/*
 * Exposes two read-only sets of flag names and a TryGet lookup that yields a string value.
 */
using System.Collections.Generic;

namespace Api.Clients;

public interface IFeatureFlagSource
{
    IReadOnlySet<string> GetEnabledFlags { get; }

    IReadOnlySet<string> GetAllFlags { get; }

    bool TryGetFlag(string name, out string value);
}
