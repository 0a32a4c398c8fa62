using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ModMyFactoryGUI.Factorio
{
    /// <summary>
    /// A Factorio installation: a folder in the Factorio folder holding <c>bin/x64/factorio</c> and
    /// <c>data/base/info.json</c>.
    /// </summary>
    class FactorioInstance
    {
        /// <summary>
        /// The setting that holds the Factorio folder.
        /// </summary>
        public const string FactorioDirectoryKey = "factorio_directory";

        FactorioInstance(string installDirectory, string version)
        {
            InstallDirectory = installDirectory;
            Version = version;
        }

        public string InstallDirectory { get; }

        public string Name => Path.GetFileName(InstallDirectory);

        /// <summary>
        /// The <c>version</c> in <c>data/base/info.json</c>.
        /// </summary>
        public string Version { get; }

        public string Executable => Path.Combine(InstallDirectory, "bin", "x64", "factorio");

        /// <summary>
        /// The Factorio folder: the setting, else <c>factorio</c> in the program's data folder.
        /// </summary>
        public static string FactorioDirectory
            => Program.Settings.Get(FactorioDirectoryKey, Path.Combine(Program.DataDirectory, "factorio"));

        /// <summary>
        /// Starts a process; tests replace it to see what would be started.
        /// </summary>
        public static Action<ProcessStartInfo> StartProcess { get; set; } = info => Process.Start(info)?.Dispose();

        /// <summary>
        /// The installations in the Factorio folder, by folder name.
        /// </summary>
        public static IReadOnlyList<FactorioInstance> FindAll()
        {
            if (!Directory.Exists(FactorioDirectory)) return new List<FactorioInstance>();
            return Directory.GetDirectories(FactorioDirectory).Order().Select(Load).Where(i => i != null).ToList();
        }

        static FactorioInstance Load(string directory)
        {
            var info = Path.Combine(directory, "data", "base", "info.json");
            if (!File.Exists(Path.Combine(directory, "bin", "x64", "factorio")) || !File.Exists(info)) return null;
            try
            {
                return new FactorioInstance(directory, (string)JsonNode.Parse(File.ReadAllText(info))["version"]);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts the game with <c>--mod-directory &lt;mods folder&gt;</c> followed by <paramref name="arguments"/>.
        /// </summary>
        public void Start(string modsDirectory, IEnumerable<string> arguments)
            => StartProcess(new ProcessStartInfo(Executable, ["--mod-directory", modsDirectory, .. arguments]));
    }
}
