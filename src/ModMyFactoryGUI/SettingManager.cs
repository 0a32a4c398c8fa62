/*
 * Keeps the program's settings as a JSON object in memory, loaded once from one file by the
 * constructor and written back whole by Save. Get turns a stored node into the asked type and
 * gives the default when the key is missing, holds JSON null, or fails to read as that type. Set
 * replaces the key's node, and nothing reaches the disk until Save runs.
 */
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ModMyFactoryGUI
{
    /// <summary>
    /// The program's settings, kept as a JSON object in a file: read at start, written on exit.
    /// </summary>
    class SettingManager
    {
        readonly string _path;
        readonly JsonObject _values = new JsonObject();

        public SettingManager(string path)
        {
            _path = path;
            // With a null or absent path the object stays empty, so every Get returns its default.
            if (path is null || !File.Exists(path)) return;
            try
            {
                // A file whose root is an array, a plain value or null is ignored as if it were
                // missing.
                if (JsonNode.Parse(File.ReadAllText(path)) is JsonObject values) _values = values;
            }
            catch (JsonException)
            {
                // A damaged file is read as empty and written anew on exit.
            }
        }

        public T Get<T>(string key, T defaultValue = default) => (T)Get(key, typeof(T), defaultValue);

        public object Get(string key, System.Type type, object defaultValue)
        {
            if (_values[key] is not JsonNode node) return defaultValue;
            try
            {
                return node.Deserialize(type) ?? defaultValue;
            }
            catch (JsonException)
            {
                return defaultValue;
            }
        }

        public void Set<T>(string key, T value) => Set(key, typeof(T), value);

        /// <summary>
        /// The value's own runtime type is used when there is one, so a derived object keeps all
        /// its properties; a null value stores JSON null, which Get reads as absent.
        /// </summary>
        public void Set(string key, System.Type type, object value)
            => _values[key] = JsonSerializer.SerializeToNode(value, value?.GetType() ?? type);

        public void Save()
        {
            // GetFullPath comes first so that a bare file name still has a parent folder to create
            // before the write.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
            File.WriteAllText(_path, _values.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
