using System;
using System.IO;
using System.IO.Compression;
using System.Text.Json;

namespace ModMyFactoryGUI.Mods
{
    /// <summary>
    /// An installed mod: a file <c>&lt;name&gt;_&lt;version&gt;.zip</c> in the mods folder and the fields of
    /// the <c>&lt;name&gt;_&lt;version&gt;/info.json</c> it holds.
    /// </summary>
    class Mod
    {
        static readonly JsonSerializerOptions InfoOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower
        };

        public string Name { get; init; }

        public string Version { get; init; }

        public string Title { get; init; }

        public string Author { get; init; }

        public string FactorioVersion { get; init; }

        public string FilePath { get; private set; }

        /// <summary>
        /// The mod in the file at <paramref name="path"/>, or null when the file is not a readable mod.
        /// </summary>
        public static Mod Load(string path)
        {
            try
            {
                using var zip = ZipFile.OpenRead(path);
                var entry = zip.GetEntry(Path.GetFileNameWithoutExtension(path) + "/info.json");
                if (entry is null) return null;
                using var stream = entry.Open();
                var mod = JsonSerializer.Deserialize<Mod>(stream, InfoOptions);
                if (mod?.Name is null) return null;
                mod.FilePath = path;
                return mod;
            }
            catch (Exception e) when (e is IOException or InvalidDataException or JsonException)
            {
                return null;
            }
        }
    }
}
