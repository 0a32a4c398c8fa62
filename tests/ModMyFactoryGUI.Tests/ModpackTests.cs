/*
 * Loads a ModLibrary from a temp folder with three valid mod zips, one file that is not a zip, and
 * a modpacks.json whose Trains pack names a mod with no file. It then checks how ExportViewModel
 * shows those packs, spreads global options and filters them. The last test writes an export
 * archive, with PickArchivePath replaced so the export goes to a known path instead of asking the
 * user.
 */
using ModMyFactoryGUI.Mods;
using ModMyFactoryGUI.ViewModels;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// Mods and modpacks loaded from a folder made here, and their export.
    /// </summary>
    public class ModpackTests : IDisposable
    {
        readonly string _dir = Directory.CreateTempSubdirectory().FullName;
        readonly ModLibrary _library;

        public ModpackTests()
        {
            var mods = Directory.CreateDirectory(Path.Combine(_dir, "mods")).FullName;
            foreach (var name in new[] { "alpha", "beta", "gamma" })
            {
                using var zip = ZipFile.Open(Path.Combine(mods, $"{name}_1.0.0.zip"), ZipArchiveMode.Create);
                using var info = new StreamWriter(zip.CreateEntry($"{name}_1.0.0/info.json").Open());
                info.Write($$"""{"name":"{{name}}","version":"1.0.0","title":"{{name}} title","author":"a","factorio_version":"1.1"}""");
            }
            // The file has mod-style naming but no zip content; the first test expects it left out
            // of the mod list.
            File.WriteAllText(Path.Combine(mods, "broken_1.0.0.zip"), "not a zip");
            // Trains names "missing", which has no file, so the pack shows only alpha and beta.
            File.WriteAllText(Path.Combine(_dir, "modpacks.json"),
                """[{"name":"Trains","mods":["alpha","missing","beta"]},{"name":"Space","mods":["gamma"]}]""");
            _library = new ModLibrary(mods, Path.Combine(_dir, "modpacks.json"));
        }

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void FolderAndModpackFileLoadAsPacks()
        {
            Assert.Equal(new[] { "alpha", "beta", "gamma" }, _library.Mods.Select(m => m.Name));
            var export = new ExportViewModel(_library.Modpacks);
            Assert.Equal(new[] { "Trains", "Space" }, export.Modpacks.Select(p => p.DisplayName));
            // Mods in a pack show the title from their info.json, not their name.
            Assert.Equal(new[] { "alpha title", "beta title" }, export.Modpacks[0].Mods.Select(m => m.DisplayName));
        }

        [Fact]
        public void GlobalOptionReachesEveryModAndFilterHidesPack()
        {
            var export = new ExportViewModel(_library.Modpacks);
            // Options set on the view model are expected on every mod of every pack.
            export.UseSpecificVersion = true;
            export.IncludeFile = true;
            var mods = export.Modpacks.SelectMany(p => p.Mods).ToList();
            Assert.All(mods, m => Assert.True(m.UseSpecificVersion && !m.UseLatestVersion && m.IncludeFile));

            // The filter matches pack names regardless of case, so "sPA" keeps only Space.
            export.Filter = "sPA";
            Assert.Equal("Space", Assert.Single(export.Modpacks).DisplayName);
        }

        [Fact]
        public async Task ExportWritesDocumentAndIncludedFiles()
        {
            var export = new ExportViewModel(_library.Modpacks);
            var path = Path.Combine(_dir, "out.zip");
            export.PickArchivePath = () => Task.FromResult(path);
            // Nothing is selected at first, so export is unavailable.
            Assert.False(export.CanExport);
            export.Modpacks[0].IsSelected = true;
            export.Modpacks[1].IsSelected = true;
            Assert.True(export.CanExport);
            // Alpha takes the pack's Factorio-version choice, while beta then gets its own
            // specific-version choice. IncludeFile on Trains puts both files into the archive, and
            // DownloadNewer on Space reaches gamma.
            export.Modpacks[0].UseFactorioVersion = true;
            export.Modpacks[0].Mods[1].UseSpecificVersion = true;
            export.Modpacks[0].IncludeFile = true;
            export.Modpacks[1].DownloadNewer = true;

            await export.ExportCommand.Execute();

            using var zip = ZipFile.OpenRead(path);
            // Entries are sorted because the zip's own order is not asserted; only files of packs
            // with IncludeFile appear under mods/.
            Assert.Equal(new[] { "export.json", "mods/alpha_1.0.0.zip", "mods/beta_1.0.0.zip" },
                zip.Entries.Select(e => e.FullName).Order());
            var document = JsonNode.Parse(zip.GetEntry("export.json").Open());
            // Each mod records its version choice: "factorio" with the Factorio version from
            // info.json, "installed" with the file's version, or "latest" with no version.
            Assert.Equal(JsonNode.Parse("""
                {"modpacks":[
                  {"name":"Trains","mods":[
                    {"name":"alpha","version_choice":"factorio","version":"1.1","include_file":true,"download_newer":false},
                    {"name":"beta","version_choice":"installed","version":"1.0.0","include_file":true,"download_newer":false}]},
                  {"name":"Space","mods":[
                    {"name":"gamma","version_choice":"latest","version":null,"include_file":false,"download_newer":true}]}]}
                """).ToJsonString(), document.ToJsonString());
        }
    }
}
