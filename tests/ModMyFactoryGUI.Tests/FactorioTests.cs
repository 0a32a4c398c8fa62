/*
 * Builds a throwaway data folder with two Factorio installs, one stray folder, two zipped mods and
 * one modpack. It then checks the instance list, starting the game and the desktop shortcut.
 * Program.DataDirectory, Program.Settings and FactorioInstance.StartProcess are static, so the
 * constructor sets all three before each test. StartProcess is replaced so it captures the
 * ProcessStartInfo instead of running the game, and tests read _started to see the executable and
 * arguments a start would have used.
 */
using ModMyFactoryGUI.Factorio;
using ModMyFactoryGUI.Mods;
using ModMyFactoryGUI.ViewModels;
using ReactiveUI;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Windows.Input;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// Factorio instances in a data folder made here, starting them and the shortcut's options.
    /// </summary>
    public class FactorioTests : IDisposable
    {
        readonly string _dir = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// Last start info handed to the replaced StartProcess; it stays null until a start
        /// happens.
        /// </summary>
        ProcessStartInfo _started;

        public FactorioTests()
        {
            Program.DataDirectory = _dir;
            Program.Settings = new SettingManager(null);
            FactorioInstance.StartProcess = info => _started = info;
            // Each install gets the layout the tests expect to be recognised: an empty
            // bin/x64/factorio file and data/base/info.json holding the version.
            foreach (var (name, version) in new[] { ("stable", "1.1.110"), ("space", "2.0.28") })
            {
                var bin = Directory.CreateDirectory(Path.Combine(_dir, "factorio", name, "bin", "x64")).FullName;
                File.WriteAllText(Path.Combine(bin, "factorio"), "");
                var data = Directory.CreateDirectory(Path.Combine(_dir, "factorio", name, "data", "base")).FullName;
                File.WriteAllText(Path.Combine(data, "info.json"), $$"""{"version":"{{version}}"}""");
            }
            // A folder without that layout; the first test expects only two instances, so this one
            // must not be listed.
            Directory.CreateDirectory(Path.Combine(_dir, "factorio", "notes"));
            var mods = Directory.CreateDirectory(Path.Combine(_dir, "mods")).FullName;
            foreach (var name in new[] { "alpha", "beta" })
            {
                // Mod zips are named name_version.zip, with info.json inside a name_version
                // folder.
                using var zip = ZipFile.Open(Path.Combine(mods, $"{name}_1.0.0.zip"), ZipArchiveMode.Create);
                using var info = new StreamWriter(zip.CreateEntry($"{name}_1.0.0/info.json").Open());
                info.Write($$"""{"name":"{{name}}","version":"1.0.0"}""");
            }
            // The Trains pack enables only alpha; the shortcut test checks that beta then ends up
            // disabled.
            File.WriteAllText(Path.Combine(_dir, "modpacks.json"), """[{"name":"Trains","mods":["alpha"]}]""");
        }

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public async Task InstancesFoundAndStartedWithModsFolder()
        {
            var window = new MainWindowViewModel();
            // Instances are expected sorted by name, so space comes before stable.
            Assert.Equal(new[] { "space 2.0.28", "stable 1.1.110" }, window.FactorioViewModel.Instances.Select(i => $"{i.Name} {i.Version}"));
            // Nothing is selected yet, so starting must be unavailable.
            Assert.False(((ICommand)window.StartGameCommand).CanExecute(null));

            window.SelectedFactorioInstance = window.FactorioViewModel.Instances[1];
            await window.StartGameCommand.Execute();

            Assert.Equal(Path.Combine(_dir, "factorio", "stable", "bin", "x64", "factorio"), _started.FileName);
            Assert.Equal(new[] { "--mod-directory", Path.Combine(_dir, "mods") }, _started.ArgumentList);
            // A new view model selects stable again, so the instance used for the start is
            // remembered.
            Assert.Equal("stable", new MainWindowViewModel().SelectedFactorioInstance.Name);
        }

        [Fact]
        public void ShortcutOptionsEnablePackAndStartWithArguments()
        {
            // Arguments after "--" go to the game unchanged; Main returning 0 signals success.
            Assert.Equal(0, Program.Main(["--instance", "space", "--modpack", "Trains", "--savegame", "/saves/a b.zip", "--", "--window-size", "800x600"]));

            // mod-list.json lists base first, then every mod in the folder, each enabled only if
            // the pack holds it.
            Assert.Equal("""{"mods":[{"name":"base","enabled":true},{"name":"alpha","enabled":true},{"name":"beta","enabled":false}]}""",
                JsonNode.Parse(File.ReadAllText(Path.Combine(_dir, "mods", "mod-list.json"))).ToJsonString());
            Assert.Equal(Path.Combine(_dir, "factorio", "space", "bin", "x64", "factorio"), _started.FileName);
            // --mod-directory comes first, then --load-game with the savegame path, then the
            // passed-through arguments.
            Assert.Equal(new[] { "--mod-directory", Path.Combine(_dir, "mods"), "--load-game", "/saves/a b.zip", "--window-size", "800x600" },
                _started.ArgumentList);
        }

        [Fact]
        public void LauncherEscapesOptionsAsDesktopEntriesAsk()
        {
            var home = Environment.GetEnvironmentVariable("HOME");
            // HOME points at the temp folder so the .desktop file lands in its Desktop folder; the
            // old value is restored in finally.
            Environment.SetEnvironmentVariable("HOME", _dir);
            try
            {
                Shortcut.WriteDesktopFile("space", "Trains", @"/saves/a ""b"" $x\y%.zip", @"--opt C:\p 100%");
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
            var exec = File.ReadAllLines(Path.Combine(_dir, "Desktop", "space.desktop")).Single(line => line.StartsWith("Exec="));
            // Inside quotes, double quote, $ and backslash get a backslash, and every backslash is
            // then doubled again for the file. The % sign becomes %%. The part after "--" stays
            // unquoted but still has its backslashes doubled and % doubled.
            Assert.EndsWith(@" ""--instance"" ""space"" ""--modpack"" ""Trains"" ""--savegame"" ""/saves/a \\""b\\"" \\$x\\\\y%%.zip"" -- --opt C:\\p 100%%", exec);
        }

        [Fact]
        public void CanCreateFollowsTickedOptions()
        {
            // With no option ticked, a shortcut can be created at once.
            var shortcut = new ShortcutPropertiesViewModel(null, ModLibrary.Load().Modpacks);
            bool canCreate = false;
            // WhenAnyValue emits the current value on subscribing and again on each change, so
            // canCreate follows CanCreate.
            shortcut.WhenAnyValue(s => s.CanCreate).Subscribe(v => canCreate = v);
            Assert.True(canCreate);
            // Each ticked option blocks creation until it has a value: a selected pack, a savegame
            // path, and custom arguments that are not blank.
            shortcut.UseModpack = true;
            Assert.False(canCreate);
            shortcut.SelectedModpack = shortcut.Modpacks[0];
            shortcut.UseSavegame = true;
            Assert.False(canCreate);
            shortcut.SavegamePath = "a.zip";
            shortcut.UseCustomArgs = true;
            shortcut.CustomArgs = " ";
            Assert.False(canCreate);
            shortcut.CustomArgs = "--benchmark";
            Assert.True(canCreate);
        }
    }
}
