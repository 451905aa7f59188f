/*
 * A templated content control that draws the frame of a popout window: a title, an optional
 * settings button, a header slot, an acrylic background, a drag area, a resize grip and a close
 * button. When the template is applied, it finds the named parts, copies the two opacity values
 * into the acrylic material and hooks up pointer and click handlers. Each handler acts on the
 * nearest ancestor Window.
 */
using Avalonia;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using Avalonia.VisualTree;
using FenteRen.Desktop.Views;

namespace FenteRen.Desktop.Controls;

public class PopoutChrome : ContentControl
{
    public static readonly StyledProperty<string> TitleProperty =
        AvaloniaProperty.Register<PopoutChrome, string>(nameof(Title), "");

    public static readonly StyledProperty<bool> ShowSettingsProperty =
        AvaloniaProperty.Register<PopoutChrome, bool>(nameof(ShowSettings), true);

    /// <summary>
    /// Default tint of 0.90 keeps the colour overlay nearly opaque on top of the blur.
    /// </summary>
    public static readonly StyledProperty<double> TintOpacityProperty =
        AvaloniaProperty.Register<PopoutChrome, double>(nameof(TintOpacity), 0.90);

    // Frosted/blur intensity, 0..1. Default leans strongly toward blur.
    public static readonly StyledProperty<double> MaterialOpacityProperty =
        AvaloniaProperty.Register<PopoutChrome, double>(nameof(MaterialOpacity), 0.85);

    // Slot for popout-specific header content.
    public static readonly StyledProperty<object?> HeaderExtraProperty =
        AvaloniaProperty.Register<PopoutChrome, object?>(nameof(HeaderExtra));

    public string Title { get => GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public bool ShowSettings { get => GetValue(ShowSettingsProperty); set => SetValue(ShowSettingsProperty, value); }
    public double TintOpacity { get => GetValue(TintOpacityProperty); set => SetValue(TintOpacityProperty, value); }
    public double MaterialOpacity { get => GetValue(MaterialOpacityProperty); set => SetValue(MaterialOpacityProperty, value); }
    public object? HeaderExtra { get => GetValue(HeaderExtraProperty); set => SetValue(HeaderExtraProperty, value); }

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);

        // Wire the opacity props onto the inner ExperimentalAcrylicMaterial
        // so the popout can dial blur/tint up (glassy) or all the way down
        // (translucent solid).
        var acrylic = e.NameScope.Find<ExperimentalAcrylicBorder>("PART_Acrylic");
        // A missing acrylic part or a null Material is skipped. The values are read only here, so
        // a later change to either property is not pushed by this method.
        if (acrylic?.Material is { } m)
        {
            m.TintOpacity = TintOpacity;
            m.MaterialOpacity = MaterialOpacity;
        }

        // Any part the template lacks makes Find return null, and that behaviour is simply absent
        // rather than failing.
        var dragZone = e.NameScope.Find<Control>("PART_DragZone");
        if (dragZone is not null)
            dragZone.PointerPressed += OnDragZonePressed;

        var grip = e.NameScope.Find<Control>("PART_ResizeGrip");
        if (grip is not null)
            grip.PointerPressed += OnResizeGripPressed;

        var closeBtn = e.NameScope.Find<Button>("PART_CloseButton");
        if (closeBtn is not null) closeBtn.Click += OnCloseClick;

        var settingsBtn = e.NameScope.Find<Button>("PART_SettingsButton");
        if (settingsBtn is not null) settingsBtn.Click += OnSettingsClick;
    }

    /// <summary>
    /// Resolved through the visual tree on every access, and null while the control is not inside a
    /// Window.
    /// </summary>
    private Window? Host => this.FindAncestorOfType<Window>();

    private void OnDragZonePressed(object? sender, PointerPressedEventArgs e)
    {
        // The drag zone only initiates on left-press so right/middle
        // clicks pass through.
        if (!e.GetCurrentPoint(this).Properties.IsLeftButtonPressed) return;
        Host?.BeginMoveDrag(e);
    }

    private void OnResizeGripPressed(object? sender, PointerPressedEventArgs e)
    {
        if (!e.GetCurrentPoint(this).Properties.IsLeftButtonPressed) return;
        // The grip always resizes from the bottom-right corner.
        Host?.BeginResizeDrag(WindowEdge.SouthEast, e);
        // Marking the press handled stops it from bubbling further once the resize has begun; the
        // drag handler leaves it unhandled.
        e.Handled = true;
    }

    /// <summary>
    /// Any other Window host falls back to a plain Hide.
    /// </summary>
    private void OnCloseClick(object? sender, RoutedEventArgs e)
    {
        // Calling HidePopout() here makes intent explicit.
        if (Host is PopoutWindow pw) pw.HidePopout();
        else Host?.Hide();
    }

    private void OnSettingsClick(object? sender, RoutedEventArgs e)
    {
        // Other host types ignore the settings click.
        if (Host is PopoutWindow pw) pw.RequestSettings();
    }
}
