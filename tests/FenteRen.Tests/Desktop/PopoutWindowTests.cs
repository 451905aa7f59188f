/*
 * Starts the desktop app on a classic desktop lifetime in the headless host. It checks that the
 * main window is a PopoutWindow whose chrome shows its title and one WinGauge, with the settings
 * button hidden. Clicking the close button must then hide the window and end the run once.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using FenteRen.Desktop;
using FenteRen.Desktop.Controls;
using FenteRen.Desktop.Views;
using Xunit;

namespace FenteRen.Tests.Desktop;

public class PopoutWindowTests
{
    [AvaloniaFact]
    public void Start_shows_the_gauge_in_the_popout_and_its_close_button_ends_the_run()
    {
        // The test host's own Application is set up already, so the start runs on a new one.
        using var lifetime = new ClassicDesktopStyleApplicationLifetime();
        var exited = 0;
        lifetime.Exit += (_, _) => exited++;
        new DesktopApp { ApplicationLifetime = lifetime }.OnFrameworkInitializationCompleted();

        var window = Assert.IsType<PopoutWindow>(lifetime.MainWindow);
        window.Show();
        var chrome = Assert.IsType<PopoutChrome>(window.Content);
        var texts = window.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text);
        Assert.Contains(chrome.Title, texts);
        Assert.Single(window.GetVisualDescendants().OfType<WinGauge>());
        var buttons = window.GetVisualDescendants().OfType<Button>().ToList();
        Assert.False(buttons.Single(b => b.Name == "PART_SettingsButton").IsVisible);
        var close = buttons.Single(b => b.Name == "PART_CloseButton");
        // The click point is the close button's centre, mapped into window coordinates, because
        // the headless MouseDown and MouseUp take a point in the window.
        var centre = close.TranslatePoint(new Point(close.Bounds.Width / 2, close.Bounds.Height / 2), window)!.Value;

        window.MouseDown(centre, MouseButton.Left);
        window.MouseUp(centre, MouseButton.Left);

        Assert.False(window.IsVisible);
        // A count of exactly one Exit shows that the close path shuts the lifetime down once.
        Assert.Equal(1, exited);
    }
}
