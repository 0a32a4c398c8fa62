/*
 * Restart draws the dots and starts the spin. It runs when the template is applied, when the
 * control is attached to a visual tree, and when any of the four geometry or timing properties
 * changes. Detaching cancels the spin. Each Restart first cancels the running animation through
 * the shared _spin token source, then rebuilds the dots only when both the template canvas and a
 * visual root exist. So whichever of template application and attachment happens last is the one
 * that starts the animation.
 */
using Avalonia;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Media;
using Avalonia.Styling;
using System;
using System.Threading;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// Dots going round a circle: <see cref="DotCount"/> dots, fading from the last to the first, are
    /// laid on a circle in the template's PART_DotCanvas, which turns once per
    /// <see cref="RevolutionDuration"/> while the control is shown.
    /// </summary>
    class LoadingAnimation : TemplatedControl
    {
        /// <summary>
        /// Null until a template with PART_DotCanvas is applied, and null when the template has no
        /// such part.
        /// </summary>
        private Canvas _dotCanvas;
        /// <summary>
        /// Belongs to the animation that is currently running; cancelling it stops that animation.
        /// </summary>
        private CancellationTokenSource _spin;

        /// <summary>
        /// Defaults: radius 10, 8 dots, dot size 4, one revolution per second.
        /// </summary>
        public static readonly StyledProperty<double> RadiusProperty =
            AvaloniaProperty.Register<LoadingAnimation, double>(nameof(Radius), 10);

        public static readonly StyledProperty<int> DotCountProperty =
            AvaloniaProperty.Register<LoadingAnimation, int>(nameof(DotCount), 8);

        public static readonly StyledProperty<double> DotSizeProperty =
            AvaloniaProperty.Register<LoadingAnimation, double>(nameof(DotSize), 4);

        public static readonly StyledProperty<TimeSpan> RevolutionDurationProperty =
            AvaloniaProperty.Register<LoadingAnimation, TimeSpan>(nameof(RevolutionDuration), TimeSpan.FromSeconds(1));

        public double Radius
        {
            get => GetValue(RadiusProperty);
            set => SetValue(RadiusProperty, value);
        }

        public int DotCount
        {
            get => GetValue(DotCountProperty);
            set => SetValue(DotCountProperty, value);
        }

        public double DotSize
        {
            get => GetValue(DotSizeProperty);
            set => SetValue(DotSizeProperty, value);
        }

        public TimeSpan RevolutionDuration
        {
            get => GetValue(RevolutionDurationProperty);
            set => SetValue(RevolutionDurationProperty, value);
        }

        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);
            _dotCanvas = e.NameScope.Find<Canvas>("PART_DotCanvas");
            Restart();
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            // The template can be applied before attachment, when VisualRoot is still null, so
            // Restart is called here again.
            Restart();
        }

        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            // Cancelling stops the rotation; the dots remain, and a later attachment rebuilds
            // them.
            _spin?.Cancel();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property == RadiusProperty || change.Property == DotCountProperty
                || change.Property == DotSizeProperty || change.Property == RevolutionDurationProperty)
                Restart();
        }

        private void Restart()
        {
            // The old animation is cancelled even if Restart returns early, so a detached or
            // template-less control never keeps spinning.
            _spin?.Cancel();
            if (_dotCanvas is null || VisualRoot is null) return;

            double radius = Radius, dotSize = DotSize;
            _dotCanvas.Children.Clear();
            // With the defaults the canvas is 2*10+4 = 24 square; dot centres lie 12 from its
            // centre, and the default RenderTransformOrigin rotates it about that centre.
            _dotCanvas.Width = _dotCanvas.Height = 2 * radius + dotSize;
            // A DotCount of zero or less adds no dots, and the empty canvas still spins.
            for (int i = 0; i < DotCount; i++)
            {
                // The angle is measured from the top; with 8 dots, i=2 gives pi/2, so Left = 10+10
                // = 20 and Top = 10-0 = 10, the right edge; i=0 sits at Left 10, Top 0.
                double angle = 2 * Math.PI * i / DotCount;
                // Opacity rises from 1/8 = 0.125 for the first dot to 1.0 for the last.
                var dot = new Ellipse { Width = dotSize, Height = dotSize, Opacity = (i + 1.0) / DotCount };
                Canvas.SetLeft(dot, radius + radius * Math.Sin(angle));
                Canvas.SetTop(dot, radius - radius * Math.Cos(angle));
                _dotCanvas.Children.Add(dot);
            }

            // The keyframes set RotateTransform.AngleProperty with the canvas as the animation's
            // target, so the canvas needs a fresh RotateTransform as its RenderTransform.
            _dotCanvas.RenderTransform = new RotateTransform();
            _spin = new CancellationTokenSource();
            // One 0-to-360 turn per RevolutionDuration, repeated until the token is cancelled.
            var animation = new Animation { Duration = RevolutionDuration, IterationCount = IterationCount.Infinite };
            animation.Children.Add(new KeyFrame { Cue = new Cue(0), Setters = { new Setter(RotateTransform.AngleProperty, 0d) } });
            animation.Children.Add(new KeyFrame { Cue = new Cue(1), Setters = { new Setter(RotateTransform.AngleProperty, 360d) } });
            // The task is discarded; the animation can only be stopped through _spin.
            _ = animation.RunAsync(_dotCanvas, _spin.Token);
        }
    }
}
