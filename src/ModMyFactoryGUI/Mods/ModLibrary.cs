using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ModMyFactoryGUI.Mods
{
    /// <summary>
    /// The installed mods and the modpacks, read from the mods folder and the modpack file.
    /// </summary>
    class ModLibrary
    {
        /// <summary>
        /// The setting that holds the mods folder.
        /// </summary>
        public const string ModsDirectoryKey = "mods_directory";

        public ModLibrary(string modsDirectory, string modpackFile)
        {
            Mods = Directory.Exists(modsDirectory)
                ? Directory.GetFiles(modsDirectory, "*.zip").Order().Select(Mod.Load).Where(m => m != null).ToList()
                : new List<Mod>();
            Modpacks = LoadModpacks(modpackFile);
        }

        /// <summary>
        /// The mods folder: the setting, else <c>mods</c> in the program's data folder.
        /// </summary>
        public static string ModsDirectory
            => Program.Settings.Get(ModsDirectoryKey, Path.Combine(Program.DataDirectory, "mods"));

        public static string ModpackFile => Path.Combine(Program.DataDirectory, "modpacks.json");

        public IReadOnlyList<Mod> Mods { get; }

        public IReadOnlyList<Modpack> Modpacks { get; }

        /// <summary>
        /// Reads the program's own mods folder and modpack file.
        /// </summary>
        public static ModLibrary Load() => new ModLibrary(ModsDirectory, ModpackFile);

        /// <summary>
        /// The modpacks of a JSON list of <c>{ "name": ..., "mods": [mod names] }</c>; a mod that is
        /// not installed is left out. A missing or damaged file holds no modpacks.
        /// </summary>
        List<Modpack> LoadModpacks(string path)
        {
            var packs = new List<Modpack>();
            if (!File.Exists(path)) return packs;
            try
            {
                foreach (var pack in JsonNode.Parse(File.ReadAllText(path)).AsArray())
                {
                    var mods = pack["mods"].AsArray()
                        .Select(name => Mods.FirstOrDefault(m => m.Name == (string)name))
                        .Where(m => m != null).ToList();
                    packs.Add(new Modpack((string)pack["name"], mods));
                }
            }
            catch (JsonException)
            {
                return new List<Modpack>();
            }
            return packs;
        }
    }
}
