/*
 * Neither enum sets values, so the defaults are Offline and None, both zero.
 */
namespace FenteRen.Desktop.ViewModels;

public enum DotState
{
    Offline,
    Warning,
    Connected,
}

public enum LethalState
{
    None,
    YouHaveLethal,
    OppThreatensLethal,
}
