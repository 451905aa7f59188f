namespace FenteRen.Desktop.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;

/// <summary>One selectable per-card column.</summary>
public sealed record DraftStatDef(string Key, string Header, string Name);

public static class DraftStats
{
    /// <summary>The complete set, in display order.</summary>
    public static readonly IReadOnlyList<DraftStatDef> All = new List<DraftStatDef>
    {
        new("composite", "SCORE", "Draft Score"),
        new("power", "POW", "Card Power"),
        new("winrate", "WIN%", "Win Rate"),
        new("colorfit", "FIT", "Color Fit"),
        new("avgpick", "PICK", "Avg Pick"),
        new("playrate", "PLAY", "Play Rate"),
        new("flexibility", "FLEX", "Flexibility"),
        new("urgency", "URG", "Pick Urgency"),
        new("confidence", "CONF", "Data Confidence"),
    };

    /// <summary>Default selection: the composite plus Power, Win Rate and
    /// Play Rate.</summary>
    public static readonly IReadOnlyList<string> Default =
    [
        "composite", "power", "winrate", "playrate",
    ];

    /// <summary>
    /// Unknown keys give an empty header rather than null.
    /// </summary>
    public static string HeaderFor(string key) =>
        All.FirstOrDefault(d => d.Key == key)?.Header ?? "";

    /// <summary>Sanitise a selection: known keys only, in display order,
    /// at most 4, topped up from the default.</summary>
    public static IReadOnlyList<string> Normalize(IReadOnlyList<string>? keys)
    {
        var known = new HashSet<string>(All.Select(d => d.Key));
        // A null selection falls back to the default; unknown keys and duplicates are dropped
        // before the cap of 4, so an input of five known keys keeps only the first four given.
        var chosen = (keys ?? Default).Where(known.Contains).Distinct().Take(4).ToList();
        // Topping up walks the default in its own order, so an empty or all-unknown selection
        // yields exactly the four default keys.
        foreach (var key in Default)
        {
            if (chosen.Count >= 4)
                break;
            if (!chosen.Contains(key))
                chosen.Add(key);
        }
        // Output follows All's order, not the caller's: ["winrate", "composite"] comes back as
        // composite, power, winrate, playrate.
        return [.. All.Select(d => d.Key).Where(chosen.Contains)];
    }
}

/// <summary>A selectable stat with its on/off state (bindable).</summary>
public sealed partial class DraftStatOption : ObservableObject
{
    public string Key { get; }
    public string Header { get; }
    public string Name { get; }

    [ObservableProperty]
    private bool _isSelected;

    /// <summary>Whether this option may currently be toggled.</summary>
    [ObservableProperty]
    private bool _canToggle = true;

    public DraftStatOption(DraftStatDef def, bool selected)
    {
        Key = def.Key;
        Header = def.Header;
        Name = def.Name;
        // Setting the generated property raises change notification during construction.
        IsSelected = selected;
    }
}
