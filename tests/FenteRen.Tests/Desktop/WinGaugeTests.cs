/*
 * Renders a WinGauge at two values in a headless window and checks that the saved frames differ.
 */
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Media.Imaging;
using FenteRen.Desktop.Controls;
using Xunit;

namespace FenteRen.Tests.Desktop;

public class WinGaugeTests
{
    private static byte[] Render(double value)
    {
        // Clearing Transitions makes Value draw at once rather than animate toward it mid-capture.
        var gauge = new WinGauge { Transitions = null, Value = value };
        var window = new Window { Width = 200, Height = 200, Content = gauge };
        window.Show();
        using var frame = window.CaptureRenderedFrame()!;
        using var stream = new MemoryStream();
        frame.Save(stream);
        // The frame is captured and saved before the window closes.
        window.Close();
        return stream.ToArray();
    }

    [AvaloniaFact]
    public void Different_values_render_different_frames()
    {
        Assert.NotEqual(Render(20), Render(80));
    }
}
