/*
 * Checks the main window's theme and language menus: selecting an entry applies it at once, saves
 * its name in the settings and moves the selected mark. A language file that lacks a key must fall
 * back to English text. The app's theme, culture and settings are static, so each test restores
 * them in finally for later tests.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.VisualTree;
using ModMyFactoryGUI.Localization;
using ModMyFactoryGUI.ViewModels;
using ModMyFactoryGUI.Views;
using System.IO;
using System.Linq;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// The Visual theme and Language menus.
    /// </summary>
    public class ToolbarMenuTests
    {
        [AvaloniaFact]
        public void ChoosingLightRecoloursWindowAndSavesSetting()
        {
            Program.Settings = new SettingManager(null);
            var viewModel = new MainWindowViewModel();
            var window = new MainWindow { DataContext = viewModel };
            window.Show();
            try
            {
                // With fresh settings, the default theme starts selected.
                Assert.True(viewModel.AvailableThemes.Single(theme => theme.Name == App.DefaultTheme).Selected);

                viewModel.AvailableThemes.Single(theme => theme.Name == "Light").SelectCommand.Execute(null);

                // The window background must switch to the light theme's colour at once.
                Assert.Equal(Color.Parse("#FFEEEEF2"), ((ISolidColorBrush)window.Background).Color);
                Assert.Equal("Light", Program.Settings.Get<string>(App.ThemeSetting));
                Assert.False(viewModel.AvailableThemes.Single(theme => theme.Name == App.DefaultTheme).Selected);
            }
            finally
            {
                window.Close();
                ((App)Application.Current).SetTheme(App.DefaultTheme);
                Program.Settings = new SettingManager(null);
            }
        }

        [AvaloniaFact]
        public void ChoosingGermanChangesTabHeaderAndSetting()
        {
            Program.Settings = new SettingManager(null);
            var viewModel = new MainWindowViewModel();
            var window = new MainWindow { DataContext = viewModel };
            window.Show();
            try
            {
                var german = viewModel.AvailableCultures.Single(culture => culture.Name == "de");
                german.SelectCommand.Execute(null);

                // Gathers every shown text to check that the Manager tab header now appears in
                // German.
                var texts = window.GetVisualDescendants().OfType<TextBlock>().Select(text => text.Text).ToList();
                Assert.Contains("Verwaltung", texts);
                Assert.DoesNotContain("Manager", texts);
                Assert.Equal("de", Program.Settings.Get<string>(Program.CultureSetting));
                Assert.True(german.Selected);
                Assert.False(viewModel.AvailableCultures.Single(culture => culture.Name == "en").Selected);
            }
            finally
            {
                window.Close();
                LocaleManager.SetCulture(LocaleManager.DefaultCulture);
            }
        }

        [Fact]
        public void KeyMissingFromLanguageFallsBackToEnglish()
        {
            var path = Path.Combine(LocaleManager.LanguageDirectory, "zz.json");
            // A temporary language "zz" defines only one key, so any other key must come from
            // English.
            File.WriteAllText(path, "{ \"LanguageName\": \"Test\", \"StartGameButton\": \"Go\" }");
            try
            {
                LocaleManager.SetCulture("zz");
                Assert.Equal("Go", LocaleManager.GetText("StartGameButton"));
                Assert.Equal("Export", LocaleManager.GetText("ExportButton"));
            }
            finally
            {
                File.Delete(path);
                LocaleManager.SetCulture(LocaleManager.DefaultCulture);
            }
        }
    }
}
