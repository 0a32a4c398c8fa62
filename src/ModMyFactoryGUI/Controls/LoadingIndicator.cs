/*
 * Holds only settings for a loading animation with a caption. Four of its properties are
 * LoadingAnimation's own properties, added to this class with AddOwner, so they are the same
 * property objects. AnimationSize and Text are registered by this class alone.
 */
using Avalonia;
using Avalonia.Controls.Primitives;
using System;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A <see cref="LoadingAnimation"/> with a text beside it.
    /// </summary>
    class LoadingIndicator : TemplatedControl
    {
        /// <summary>
        /// AddOwner shares the property object, so a DotCount set here is the same property that
        /// LoadingAnimation declares.
        /// </summary>
        public static readonly StyledProperty<int> DotCountProperty =
            LoadingAnimation.DotCountProperty.AddOwner<LoadingIndicator>();

        public static readonly StyledProperty<double> DotSizeProperty =
            LoadingAnimation.DotSizeProperty.AddOwner<LoadingIndicator>();

        public static readonly StyledProperty<double> RadiusProperty =
            LoadingAnimation.RadiusProperty.AddOwner<LoadingIndicator>();

        /// <summary>
        /// Registered only here, with a default of 32.
        /// </summary>
        public static readonly StyledProperty<double> AnimationSizeProperty =
            AvaloniaProperty.Register<LoadingIndicator, double>(nameof(AnimationSize), 32);

        public static readonly StyledProperty<TimeSpan> RevolutionDurationProperty =
            LoadingAnimation.RevolutionDurationProperty.AddOwner<LoadingIndicator>();

        /// <summary>
        /// No default is given, so Text is null until it is set.
        /// </summary>
        public static readonly StyledProperty<string> TextProperty =
            AvaloniaProperty.Register<LoadingIndicator, string>(nameof(Text));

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

        public double Radius
        {
            get => GetValue(RadiusProperty);
            set => SetValue(RadiusProperty, value);
        }

        public double AnimationSize
        {
            get => GetValue(AnimationSizeProperty);
            set => SetValue(AnimationSizeProperty, value);
        }

        public TimeSpan RevolutionDuration
        {
            get => GetValue(RevolutionDurationProperty);
            set => SetValue(RevolutionDurationProperty, value);
        }

        public string Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
