/*
 * Draws a 270° radial gauge from the Value, BandLow and BandHigh styled properties. Each property
 * is animated over 450 ms with a cubic ease-out and is registered as affecting render, so every
 * animation step repaints the control. Render clamps the values to 0–100 and picks a color by
 * interpolating between fixed stops. It then draws the track, the band, the value arcs, an
 * optional flash ring and the centered percent text, all through one arc helper. Pulse and a
 * dispatcher timer share the _flash field, which the timer counts down and Render reads as the
 * flash ring's opacity.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Animation.Easings;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Threading;

namespace FenteRen.Desktop.Controls;

/// <summary>
/// Radial win-rate gauge (0–100): a background ring, a colored value arc with a
/// glow pass, an accent band arc for the player's target interval, and a
/// big percentage readout. The whole ring flashes with a Pulse() call.
/// </summary>
public sealed class WinGauge : Control
{
    public static readonly StyledProperty<double> ValueProperty =
        AvaloniaProperty.Register<WinGauge, double>(nameof(Value), 50);

    /// <summary>Lower edge of the target band on the same 0–100 scale.</summary>
    public static readonly StyledProperty<double> BandLowProperty =
        AvaloniaProperty.Register<WinGauge, double>(nameof(BandLow), 47);

    /// <summary>
    /// Render orders the two edges with Min/Max, so a band set with BandHigh below BandLow still
    /// draws the same span.
    /// </summary>
    public static readonly StyledProperty<double> BandHighProperty =
        AvaloniaProperty.Register<WinGauge, double>(nameof(BandHigh), 53);

    /// <summary>Win rate in percent (0–100).</summary>
    public double Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
    public double BandLow { get => GetValue(BandLowProperty); set => SetValue(BandLowProperty, value); }
    public double BandHigh { get => GetValue(BandHighProperty); set => SetValue(BandHighProperty, value); }

    // 270° track starting at 135° (lower-left), around through the top to lower-right.
    private const double StartDeg = 135;
    private const double SweepDeg = 270;

    static WinGauge()
    {
        // Because these properties affect render, each transition step from the constructor
        // invalidates the visual and redraws the gauge.
        AffectsRender<WinGauge>(ValueProperty, BandLowProperty, BandHighProperty);
    }

    public WinGauge()
    {
        Transitions =
        [
            new DoubleTransition { Property = ValueProperty, Duration = TimeSpan.FromMilliseconds(450), Easing = new CubicEaseOut() },
            new DoubleTransition { Property = BandLowProperty, Duration = TimeSpan.FromMilliseconds(450), Easing = new CubicEaseOut() },
            new DoubleTransition { Property = BandHighProperty, Duration = TimeSpan.FromMilliseconds(450), Easing = new CubicEaseOut() },
        ];
    }

    // ── Celebration pulse ──────────────────────────────────────────────────

    private double _flash;
    private Color _flashColor = Colors.White;
    private DispatcherTimer? _flashTimer;

    /// <summary>Flash the whole ring with a short glow fade (green = positive,
    /// red = negative). Call from the UI thread.</summary>
    public void Pulse(bool positive)
    {
        _flashColor = positive ? Color.Parse("#56E39F") : Color.Parse("#E5736B");
        _flash = 1.0;
        // The timer is created once and reused. Stop then Start restarts its interval, so a pulse
        // fired mid-fade jumps back to full strength on a fresh tick schedule.
        _flashTimer ??= CreateFlashTimer();
        _flashTimer.Stop();
        _flashTimer.Start();
        InvalidateVisual();
    }

    private DispatcherTimer CreateFlashTimer()
    {
        var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(30) };
        timer.Tick += (_, _) =>
        {
            // Dropping 0.05 every 30 ms takes 20 ticks, about 600 ms, to go from 1.0 to 0.
            _flash -= 0.05;
            if (_flash <= 0) { _flash = 0; timer.Stop(); }
            InvalidateVisual();
        };
        return timer;
    }

    // ── Rendering ──────────────────────────────────────────────────────────

    public override void Render(DrawingContext ctx)
    {
        // The gauge is fitted to the smaller side and centered in the bounds. Below 40 px nothing
        // is drawn.
        double size = Math.Min(Bounds.Width, Bounds.Height);
        if (size < 40) return;

        // Small gauges draw a thinner ring and skip the glow pass.
        bool mini = size < 90;
        // For size 200: not mini, thickness max(6, 15) = 15, radius 100 − 24 = 76. For size 60:
        // mini, thickness max(4, 3.6) = 4, radius 30 − 6.4 = 23.6. Subtracting 1.6 × thickness
        // keeps the widest pen, the 2.4 × glow at 1.2 × thickness per side, inside the bounds.
        double thickness = mini ? Math.Max(4, size * 0.06) : Math.Max(6, size * 0.075);
        var center = new Point(Bounds.Width / 2, Bounds.Height / 2);
        double radius = size / 2 - thickness * 1.6;
        if (radius <= 0) return;

        double val = Math.Clamp(Value, 0, 100);
        var col = ColorFor(val);

        // ── Background track ──
        var trackPen = new Pen(new SolidColorBrush(Color.FromArgb(34, 255, 255, 255)), thickness)
        {
            LineCap = PenLineCap.Round
        };
        DrawArc(ctx, trackPen, center, radius, StartDeg, SweepDeg);

        // ── Accent band — the player's target interval ──
        double lo = Math.Clamp(Math.Min(BandLow, BandHigh), 0, 100);
        double hi = Math.Clamp(Math.Max(BandLow, BandHigh), 0, 100);
        // Equal edges draw no band.
        if (hi > lo)
        {
            var bandPen = new Pen(new SolidColorBrush(Color.FromArgb(48, col.R, col.G, col.B)), thickness * 1.9)
            {
                LineCap = PenLineCap.Round
            };
            DrawArc(ctx, bandPen, center, radius, StartDeg + SweepDeg * lo / 100, SweepDeg * (hi - lo) / 100);
        }

        // ── Value arc (glow + core) ──
        double vSweep = SweepDeg * val / 100.0;
        // A value under about 0.19% (0.5° / 2.7) draws no value arc, leaving the track and the
        // readout.
        if (vSweep > 0.5)
        {
            // The arcs are stacked from widest and faintest to narrowest and solid: glow, then
            // halo, then core, all sharing the same start and sweep.
            if (!mini)
            {
                var glowPen = new Pen(new SolidColorBrush(Color.FromArgb(40, col.R, col.G, col.B)), thickness * 2.4)
                {
                    LineCap = PenLineCap.Round
                };
                DrawArc(ctx, glowPen, center, radius, StartDeg, vSweep);
            }

            var valPen = new Pen(new SolidColorBrush(Color.FromArgb(80, col.R, col.G, col.B)), thickness * 1.5)
            {
                LineCap = PenLineCap.Round
            };
            DrawArc(ctx, valPen, center, radius, StartDeg, vSweep);

            var corePen = new Pen(new SolidColorBrush(col), thickness)
            {
                LineCap = PenLineCap.Round
            };
            DrawArc(ctx, corePen, center, radius, StartDeg, vSweep);
        }

        // ── Celebration pulse ──
        if (_flash > 0.01)
        {
            // The alpha scales with the fade, for example 96 × 0.5 = 48 halfway through. The ring
            // covers the whole track, not just the value.
            var flashPen = new Pen(
                new SolidColorBrush(Color.FromArgb((byte)(96 * _flash), _flashColor.R, _flashColor.G, _flashColor.B)),
                thickness * 2.2)
            { LineCap = PenLineCap.Round };
            DrawArc(ctx, flashPen, center, radius, StartDeg, SweepDeg);
        }

        // ── Readout ──
        string text = $"{Math.Round(val):0}%";
        // The font size follows the radius, and the text is centered using its measured width and
        // height.
        var typeface = new Typeface(FontFamily.Default, weight: FontWeight.Bold);
        var ft = new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
            typeface, radius * 0.58, new SolidColorBrush(col));
        ctx.DrawText(ft, new Point(center.X - ft.Width / 2, center.Y - ft.Height / 2));
    }

    // ── Geometry helpers ───────────────────────────────────────────────────

    private static void DrawArc(DrawingContext ctx, IPen pen, Point center, double radius,
        double startDeg, double sweepDeg)
    {
        // A zero or negative sweep draws nothing.
        if (sweepDeg <= 0) return;
        sweepDeg = Math.Min(sweepDeg, 359.9); // ArcTo of a full circle degenerates

        var start = PointOn(center, radius, startDeg);
        var end = PointOn(center, radius, startDeg + sweepDeg);

        var geo = new StreamGeometry();
        using (var gctx = geo.Open())
        {
            gctx.BeginFigure(start, isFilled: false);
            // ArcTo needs the large-arc flag to pick the longer of the two arcs between start and
            // end. For a full 270° value the flag is true. Clockwise matches increasing angles in
            // PointOn.
            gctx.ArcTo(end, new Size(radius, radius), 0, isLargeArc: sweepDeg > 180,
                SweepDirection.Clockwise);
            gctx.EndFigure(isClosed: false);
        }

        ctx.DrawGeometry(brush: null, pen, geo);
    }

    private static Point PointOn(Point c, double r, double deg)
    {
        double rad = deg * Math.PI / 180.0;
        return new Point(c.X + r * Math.Cos(rad), c.Y + r * Math.Sin(rad));
    }

    /// <summary>Win-rate color: red at 25% and below, amber at 42%, teal at 55%,
    /// green at 70% and above, interpolated in between.</summary>
    private static Color ColorFor(double v)
    {
        (double pct, Color c)[] stops =
        {
            (25, Color.Parse("#E5736B")),
            (42, Color.Parse("#E0B24D")),
            (55, Color.Parse("#6FE3D2")),
            (70, Color.Parse("#56E39F")),
        };

        // Values outside 25–70 get the end colors unchanged.
        if (v <= stops[0].pct) return stops[0].c;
        if (v >= stops[^1].pct) return stops[^1].c;

        for (int i = 0; i < stops.Length - 1; i++)
        {
            var (a, ca) = stops[i];
            var (b, cb) = stops[i + 1];
            if (v <= b)
            {
                // For v = 48.5, which lies between 42 and 55, t = 0.5, so each channel is midway
                // between amber and teal. The byte cast truncates the fraction.
                double t = (v - a) / (b - a);
                return Color.FromRgb(
                    (byte)(ca.R + (cb.R - ca.R) * t),
                    (byte)(ca.G + (cb.G - ca.G) * t),
                    (byte)(ca.B + (cb.B - ca.B) * t));
            }
        }
        // Reached when no comparison matched, such as a NaN input, which passes through Math.Clamp
        // unchanged.
        return stops[^1].c;
    }
}
