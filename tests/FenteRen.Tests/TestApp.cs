using Avalonia;
using Avalonia.Headless;
using FenteRen.Desktop;

[assembly: AvaloniaTestApplication(typeof(FenteRen.Tests.TestApp))]

namespace FenteRen.Tests;

/// <summary>The headless test host runs the program's own Application, theme and templates.</summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<DesktopApp>()
        .UseSkia()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });
}
