/*
 * Checks that setting the mods folder in the Settings tab stores it under
 * ModLibrary.ModsDirectoryKey and reloads the Manager tab's mods from that folder. The data folder
 * starts with no mods, so the manager list stays empty until the change. The new folder holds one
 * zip made by OnlineModsTests.ModZip.
 */
using ModMyFactoryGUI.Mods;
using ModMyFactoryGUI.ViewModels;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// The Settings tab.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        readonly string _dir = Directory.CreateTempSubdirectory().FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void ChangedModsFolderIsSavedAndModsComeFromIt()
        {
            Program.DataDirectory = _dir;
            Program.Settings = new SettingManager(null);
            var other = Directory.CreateDirectory(Path.Combine(_dir, "other")).FullName;
            File.WriteAllBytes(Path.Combine(other, "gamma_1.0.0.zip"), OnlineModsTests.ModZip("gamma"));
            var window = new MainWindowViewModel();
            Assert.Empty(window.ManagerViewModel.Mods);

            window.SettingsViewModel.ModsDirectory = other;

            Assert.Equal(other, Program.Settings.Get<string>(ModLibrary.ModsDirectoryKey));
            Assert.Equal(new[] { "gamma" }, window.ManagerViewModel.Mods.Select(m => m.Name));
        }
    }
}
