using System;
using System.IO;
using System.Text.Json;

namespace UtilityLib
{
    /// <summary>
    /// Keeps a derived class's public properties as a JSON file under the user's local application
    /// data; the key names the folder, e.g. "Vendor/Product".
    /// </summary>
    public abstract class AddinOptionsBase
    {
        private static string GetPath(string key) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), key, "options.json");

        /// <summary>
        /// A missing or unreadable file gives the defaults.
        /// </summary>
        protected static T Load<T>(string key) where T : AddinOptionsBase, new()
        {
            T? options = null;
            try
            {
                options = JsonSerializer.Deserialize<T>(File.ReadAllText(GetPath(key)));
            }
            catch (Exception)
            {
            }

            options ??= new T();
            options.AfterLoad();
            return options;
        }

        public void Save(string key)
        {
            var path = GetPath(key);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, JsonSerializer.Serialize(this, GetType(), new JsonSerializerOptions { WriteIndented = true }));
        }

        protected virtual void AfterLoad()
        {
        }
    }

    /// <summary>
    /// A window's saved placement; a settings value of AddinOptions.
    /// </summary>
    public class WindowPlacementData
    {
    }
}
