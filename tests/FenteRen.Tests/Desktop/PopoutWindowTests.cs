using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using FenteRen.Desktop.Controls;
using FenteRen.Desktop.Views;
using Xunit;

namespace FenteRen.Tests.Desktop;

public class PopoutWindowTests
{
    [AvaloniaFact]
    public void Window_shows_the_chrome_title_and_the_gauge()
    {
        var window = new PopoutWindow();
        window.Show();

        var chrome = Assert.IsType<PopoutChrome>(window.Content);
        var texts = window.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text);
        Assert.Contains(chrome.Title, texts);
        Assert.Single(window.GetVisualDescendants().OfType<WinGauge>());
        Assert.False(window.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "PART_SettingsButton").IsVisible);
    }

    [AvaloniaFact]
    public void Close_button_hides_the_window()
    {
        var window = new PopoutWindow();
        window.Show();
        var close = window.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "PART_CloseButton");
        var centre = close.TranslatePoint(new Point(close.Bounds.Width / 2, close.Bounds.Height / 2), window)!.Value;

        window.MouseDown(centre, MouseButton.Left);
        window.MouseUp(centre, MouseButton.Left);

        Assert.False(window.IsVisible);
    }

    [AvaloniaFact]
    public void RequestSettings_raises_SettingsRequested()
    {
        var window = new PopoutWindow();
        var raised = 0;
        window.SettingsRequested += (_, _) => raised++;

        window.RequestSettings();

        Assert.Equal(1, raised);
    }
}
