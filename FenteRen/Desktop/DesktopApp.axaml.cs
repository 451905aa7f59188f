/*
 * Avalonia application class: loads its XAML, then under a classic desktop lifetime makes a
 * PopoutWindow the main window and shuts the app down as soon as that window turns hidden.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using FenteRen.Desktop.Views;

namespace FenteRen.Desktop;

public partial class DesktopApp : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        // Under any other lifetime no window is created here.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var popout = new PopoutWindow();
            // The pop-out is the whole program: hiding it ends the run.
            popout.PropertyChanged += (_, e) =>
            {
                // The handler runs on every property change and acts only when IsVisible has just
                // become false.
                if (e.Property == Visual.IsVisibleProperty && !popout.IsVisible) desktop.Shutdown();
            };
            desktop.MainWindow = popout;
        }
        base.OnFrameworkInitializationCompleted();
    }
}
