using ModMyFactoryGUI.Mods;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ModMyFactoryGUI.Factorio
{
    /// <summary>
    /// A desktop launcher that starts a Factorio instance through this program, and the options it
    /// starts the program with: <c>--instance &lt;name&gt;</c>, optionally <c>--modpack &lt;name&gt;</c> and
    /// <c>--savegame &lt;path&gt;</c>, then <c>--</c> followed by the arguments handed to Factorio as given.
    /// </summary>
    static class Shortcut
    {
        public const string InstanceOption = "--instance";
        public const string ModpackOption = "--modpack";
        public const string SavegameOption = "--savegame";
        public const string CustomArgsSeparator = "--";

        /// <summary>
        /// Writes <c>&lt;instance&gt;.desktop</c> in the user's Desktop folder; a null option is left out.
        /// </summary>
        public static void WriteDesktopFile(string instance, string modpack, string savegame, string customArgs)
        {
            var program = Environment.ProcessPath;
            var options = Path.GetFileNameWithoutExtension(program) == "dotnet"
                ? new List<string> { program, typeof(Shortcut).Assembly.Location }
                : new List<string> { program };
            options.AddRange([InstanceOption, instance]);
            if (modpack != null) options.AddRange([ModpackOption, modpack]);
            if (savegame != null) options.AddRange([SavegameOption, savegame]);
            // Quoted as the desktop entry format asks, then every backslash doubled for its string rule.
            var exec = string.Join(" ", options.Select(o => "\"" + Regex.Replace(o, "[\"`$\\\\]", @"\$0").Replace(@"\", @"\\").Replace("%", "%%") + "\""));
            if (customArgs != null) exec += $" {CustomArgsSeparator} {customArgs.Replace(@"\", @"\\").Replace("%", "%%")}";

            var desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory, Environment.SpecialFolderOption.Create);
            var path = Path.Combine(desktop, instance + ".desktop");
            File.WriteAllText(path, $"[Desktop Entry]\nType=Application\nName={instance}\nExec={exec}\n");
            if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(path, File.GetUnixFileMode(path) | UnixFileMode.UserExecute);
        }

        /// <summary>
        /// Runs the options of a launcher: enables exactly the modpack's mods in the mods folder's
        /// <c>mod-list.json</c>, then starts the instance with <c>--mod-directory &lt;mods folder&gt;</c>,
        /// <c>--load-game &lt;savegame&gt;</c> and the custom arguments. Returns the exit code.
        /// </summary>
        public static int Run(string[] args)
        {
            int end = Array.IndexOf(args, CustomArgsSeparator);
            if (end < 0) end = args.Length;
            string Option(string name)
            {
                int at = Array.IndexOf(args, name, 0, end);
                return at >= 0 && at + 1 < end ? args[at + 1] : null;
            }

            var instance = FactorioInstance.FindAll().FirstOrDefault(i => i.Name == Option(InstanceOption));
            if (instance is null)
            {
                Console.Error.WriteLine($"No Factorio instance named '{Option(InstanceOption)}' in {FactorioInstance.FactorioDirectory}");
                return 1;
            }
            var modsDirectory = ModLibrary.ModsDirectory;
            if (Option(ModpackOption) is string packName)
            {
                var library = ModLibrary.Load();
                var pack = library.Modpacks.FirstOrDefault(p => p.Name == packName);
                if (pack is null)
                {
                    Console.Error.WriteLine($"No modpack named '{packName}'");
                    return 1;
                }
                var mods = new JsonArray(new JsonObject { ["name"] = "base", ["enabled"] = true });
                foreach (var name in library.Mods.Select(m => m.Name).Distinct().Where(n => n != "base"))
                    mods.Add(new JsonObject { ["name"] = name, ["enabled"] = pack.Mods.Any(m => m.Name == name) });
                File.WriteAllText(Path.Combine(modsDirectory, "mod-list.json"),
                    new JsonObject { ["mods"] = mods }.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            }
            var arguments = new List<string>();
            if (Option(SavegameOption) is string savegame) arguments.AddRange(["--load-game", savegame]);
            instance.Start(modsDirectory, arguments.Concat(args.Skip(end + 1)));
            return 0;
        }
    }
}
