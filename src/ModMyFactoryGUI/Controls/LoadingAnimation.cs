using Avalonia;
using Avalonia.Controls.Primitives;
using System;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// Dots going round a circle.
    /// </summary>
    class LoadingAnimation : TemplatedControl
    {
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
    }
}
