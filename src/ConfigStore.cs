using System;
using System.Collections.Generic;
using System.IO;

namespace Lleap.Common.Configs
{
    /// <summary>
    /// Keeps the values in one plain text file beside the program, one key=value a line. The file is
    /// read on every call and written back at once, so a value set in one run is there in the next.
    /// </summary>
    class ConfigStore
    {
        private const string FILE_NAME = "config.txt";
        private const char EQUALS = '=';

        private static readonly string FILE_PATH = Path.Combine(AppContext.BaseDirectory, FILE_NAME);

        private readonly IDictionary<string, string> defaults;
        private readonly IDictionary<string, string> aliases;

        /// <summary>
        /// Takes the value for a key that is not stored and other names mapped to their keys; null
        /// means none.
        /// </summary>
        public ConfigStore(IDictionary<string, string> defaults, IDictionary<string, string> aliases)
        {
            this.defaults = defaults;
            this.aliases = aliases;
        }

        /// <summary>
        /// Returns the stored value of the key, else its default, else null.
        /// </summary>
        public string GetValue(string key)
        {
            key = aliases != null && aliases.ContainsKey(key) ? aliases[key] : key;
            if (File.Exists(FILE_PATH))
            {
                foreach (string line in File.ReadAllLines(FILE_PATH))
                {
                    string[] pair = line.Split(EQUALS, 2);
                    if (pair[0] == key)
                    {
                        return pair[1];
                    }
                }
            }
            return defaults != null && defaults.ContainsKey(key) ? defaults[key] : null;
        }

        /// <summary>
        /// Stores the value of the key in place of any earlier one and writes the file.
        /// </summary>
        public void SetValue(string key, string value)
        {
            key = aliases != null && aliases.ContainsKey(key) ? aliases[key] : key;
            var lines = new List<string>(File.Exists(FILE_PATH) ? File.ReadAllLines(FILE_PATH) : new string[0]);
            lines.RemoveAll(line => line.Split(EQUALS, 2)[0] == key);
            lines.Add(key + EQUALS + value);
            File.WriteAllLines(FILE_PATH, lines);
        }
    }
}
