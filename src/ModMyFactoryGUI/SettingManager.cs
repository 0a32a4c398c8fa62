using System.Collections.Generic;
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
        readonly Dictionary<string, JsonNode> _values;

        public SettingManager(string path)
        {
            _path = path;
            _values = new Dictionary<string, JsonNode>();
            if (path is null || !File.Exists(path)) return;
            try
            {
                if (JsonNode.Parse(File.ReadAllText(path)) is JsonObject obj)
                {
                    foreach (var pair in obj) _values[pair.Key] = pair.Value?.DeepClone();
                }
            }
            catch (JsonException)
            {
                // A damaged file is read as empty and written anew on exit.
            }
        }

        public T Get<T>(string key, T defaultValue = default) => (T)Get(key, typeof(T), defaultValue);

        public object Get(string key, System.Type type, object defaultValue)
        {
            if (!_values.TryGetValue(key, out var node) || node is null) return defaultValue;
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

        public void Set(string key, System.Type type, object value)
            => _values[key] = JsonSerializer.SerializeToNode(value, value?.GetType() ?? type);

        public void Save()
        {
            var obj = new JsonObject();
            foreach (var pair in _values) obj[pair.Key] = pair.Value?.DeepClone();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
            File.WriteAllText(_path, obj.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
