using Avalonia.Controls;
using Avalonia.Media;
using FenteRen.Desktop.Controls;

namespace FenteRen.Desktop.Views;

/// <summary>Borderless pop-out window: a PopoutChrome framing the win-rate gauge.</summary>
public class PopoutWindow : Window
{
    public event EventHandler? SettingsRequested;

    public PopoutWindow()
    {
        Title = "FenteRen";
        Width = 260;
        Height = 300;
        SystemDecorations = SystemDecorations.None;
        TransparencyLevelHint = [WindowTransparencyLevel.AcrylicBlur, WindowTransparencyLevel.Transparent];
        Background = Brushes.Transparent;
        // There is no settings screen, so the chrome shows no settings button.
        Content = new PopoutChrome { Title = "Win chance", ShowSettings = false, Content = new WinGauge() };
    }

    public void HidePopout() => Hide();

    /// <summary>Asks the window's owner to show settings.</summary>
    public void RequestSettings() => SettingsRequested?.Invoke(this, EventArgs.Empty);
}
