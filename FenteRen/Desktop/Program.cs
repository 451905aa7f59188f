/*
 * Entry point: builds the Avalonia app on DesktopApp with platform detection and runs it under the
 * classic desktop lifetime.
 */
using Avalonia;

namespace FenteRen.Desktop;

public static class Program
{
    [STAThread]
    public static void Main(string[] args) =>
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<DesktopApp>().UsePlatformDetect();
}
