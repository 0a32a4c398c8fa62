/*
 * Checks the About window and web links. The view model reads the GUI and library versions from
 * the loaded assemblies and the changelog from the file beside the program. The headless window
 * shows its icon. The main window's URL command passes its argument to WebBrowser.Opener, which
 * the test swaps for a recording list so no browser starts.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using ModMyFactoryGUI.ViewModels;
using ModMyFactoryGUI.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// The About window's view model and the web links.
    /// </summary>
    public class AboutWindowTests
    {
        [Fact]
        public void VersionsComeFromAssembliesAndChangelogFromFile()
        {
            var vm = new AboutWindowViewModel(() => { });
            Assert.Equal(typeof(App).Assembly.GetName().Version.ToString(3), vm.GUIVersion);
            var markdig = Assert.Single(vm.AssemblyVersions, a => a.AssemblyName == "Markdig");
            Assert.Equal(typeof(Markdig.Markdown).Assembly.GetName().Version.ToString(3), markdig.AssemblyVersion);
            // The list is expected to keep third-party libraries such as Markdig while leaving out
            // framework assemblies like System.Runtime.
            Assert.DoesNotContain(vm.AssemblyVersions, a => a.AssemblyName == "System.Runtime");
            Assert.Equal(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Changelog.md")), vm.Changelog);
            // Ties the changelog to the build: it must hold a level-two heading with the
            // three-part GUI version, for example "## 1.2.3".
            Assert.Contains("## " + vm.GUIVersion, vm.Changelog);
        }

        [AvaloniaFact]
        public void DialogTitleBarShowsTheWindowIcon()
        {
            var window = new AboutWindow();
            window.Show();
            window.UpdateLayout();
            var icon = window.GetVisualDescendants().OfType<Image>().Single(i => i.Name == "icon");
            Assert.NotNull(icon.Source);
            Assert.True(icon.Bounds.Width > 0);
            window.Close();
        }

        [Fact]
        public void UrlCommandHandsUrlToOpener()
        {
            var opened = new List<string>();
            // Opener is static and shared by every test, so the old value is kept and put back in
            // finally; otherwise later tests would keep recording instead of opening.
            var opener = WebBrowser.Opener;
            WebBrowser.Opener = opened.Add;
            try
            {
                new MainWindowViewModel().NavigateToUrlCommand.Execute("https://example.org/");
            }
            finally
            {
                WebBrowser.Opener = opener;
            }
            Assert.Equal(new[] { "https://example.org/" }, opened);
        }
    }
}
