/*
 * Builds the application's style list in a fixed order: SimpleTheme first, then the colour theme
 * chosen from settings, then the per-control styles from BaseDarkTheme, and last three TextBlock
 * class styles. SetTheme puts a newly filled theme Style into the theme's existing slot, so later
 * swaps keep it at the same position. The other styles reach the theme's colours through dynamic
 * resources, so they pick up a swapped theme without being rebuilt. Once the framework is ready, a
 * classic desktop lifetime gets the main window together with its view model.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Themes.Simple;
using CompiledAvaloniaXaml;
using ModMyFactoryGUI.ViewModels;
using ModMyFactoryGUI.Views;
using System;
using System.Collections.Generic;

namespace ModMyFactoryGUI
{
    /// <summary>
    /// The Avalonia application: its theme, styles and main window.
    /// </summary>
    class App : Application
    {
        /// <summary>
        /// The style whose resources hold the colour theme (the dark one at start). A theme is
        /// swapped by filling a new Style and putting it in this one's place in <see cref="Application.Styles"/>;
        /// a Style can be filled only once.
        /// </summary>
        public Style ThemeStyle { get; private set; }

        /// <summary>
        /// Key under which Initialize reads the saved theme name from Program.Settings.
        /// </summary>
        public const string ThemeSetting = "Theme";

        /// <summary>
        /// Used when no theme is saved or the saved name is not a key of Themes; it maps to the
        /// dark builder.
        /// </summary>
        public const string DefaultTheme = "Dark";

        /// <summary>
        /// The colour themes by name, each with the builder that fills a Style's resources.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, Action<IServiceProvider, Style>> Themes =
            new Dictionary<string, Action<IServiceProvider, Style>>
            {
                [DefaultTheme] = BaseDarkTheme.PopulateBaseDarkTheme,
                ["Light"] = BaseDarkTheme.PopulateBaseLightTheme,
            };

        /// <summary>
        /// Set only by SetTheme, after the new style is in place, so it is null until Initialize
        /// has run.
        /// </summary>
        public string CurrentTheme { get; private set; }

        /// <summary>
        /// Re-colours every window with the named theme.
        /// </summary>
        public void SetTheme(string name)
        {
            // name must be a key of Themes: otherwise Themes[name] throws KeyNotFoundException
            // before Styles is changed.
            var style = new Style();
            // The builder gets a null service provider and fills the resources of the new Style.
            Themes[name](null, style);
            // The first call appends the style; later calls replace it at its index. After
            // Initialize, SimpleTheme is at 0 and the theme at 1, so SetTheme("Light") writes into
            // Styles[1].
            if (ThemeStyle is null) Styles.Add(style);
            else Styles[Styles.IndexOf(ThemeStyle)] = style;
            ThemeStyle = style;
            CurrentTheme = name;
        }

        public override void Initialize()
        {
            // Added first so that every style added after it can override its setters.
            Styles.Add(new SimpleTheme());

            var theme = Program.Settings.Get(ThemeSetting, DefaultTheme);
            // A saved name that is not in Themes, such as "Blue", falls back to "Dark".
            SetTheme(Themes.ContainsKey(theme) ? theme : DefaultTheme);

            // Each per-control style set is built with a null service provider.
            Styles.Add(BaseDarkTheme.CreateCheckBoxStyles(null));
            Styles.Add(BaseDarkTheme.CreateComboBoxItemStyles(null));
            Styles.Add(BaseDarkTheme.CreateExpanderStyles(null));
            Styles.Add(BaseDarkTheme.CreateGridSplitterStyles(null));
            Styles.Add(BaseDarkTheme.CreateListBoxItemStyles(null));
            Styles.Add(BaseDarkTheme.CreateLoadingAnimationStyles(null));
            Styles.Add(BaseDarkTheme.CreateLoadingIndicatorStyles(null));
            Styles.Add(BaseDarkTheme.CreateMenuItemStyles(null));
            Styles.Add(BaseDarkTheme.CreateRadioButtonStyles(null));
            Styles.Add(BaseDarkTheme.CreateScrollBarStyles(null));
            Styles.Add(BaseDarkTheme.CreateSeparatorStyles(null));
            Styles.Add(BaseDarkTheme.CreateTextBoxStyles(null));
            Styles.Add(BaseDarkTheme.CreateToolbarStyles(null));
            Styles.Add(BaseDarkTheme.CreateToolbarItemStyles(null));
            Styles.Add(BaseDarkTheme.CreateWindowStyles(null));

            // The setters use DynamicResourceExtension, so they look up the theme's brush and font
            // sizes again whenever the theme style is swapped.
            Styles.Add(TextBlockStyle("muted", new Setter(TextBlock.ForegroundProperty, new DynamicResourceExtension("ThemeForegroundLowBrush"))));
            Styles.Add(TextBlockStyle("h1", new Setter(TextBlock.FontSizeProperty, new DynamicResourceExtension("FontSizeLarge")),
                new Setter(TextBlock.FontWeightProperty, FontWeight.Bold)));
            Styles.Add(TextBlockStyle("h2", new Setter(TextBlock.FontSizeProperty, new DynamicResourceExtension("FontSizeMedium")),
                new Setter(TextBlock.FontWeightProperty, FontWeight.Bold)));
        }

        /// <summary>
        /// Matches TextBlocks that carry className, such as a heading with Classes "h1", and adds
        /// the setters in the order they are given.
        /// </summary>
        private static Style TextBlockStyle(string className, params Setter[] setters)
        {
            var style = new Style(x => x.OfType<TextBlock>().Class(className));
            foreach (var setter in setters) style.Setters.Add(setter);
            return style;
        }

        public override void OnFrameworkInitializationCompleted()
        {
            // Only a classic desktop lifetime gets a main window here; any other lifetime gets
            // none from this method.
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            {
                desktop.MainWindow = new MainWindow { DataContext = new MainWindowViewModel() };
            }
            // Called after MainWindow is set, so the base class sees the window.
            base.OnFrameworkInitializationCompleted();
        }
    }
}
