// Stand-in for the Unity engine (not Unity itself): PlayerPrefs, kept in a text file, one key a line
// ("key<TAB>type<TAB>value"); its path is the environment variable PLAYERPREFS_FILE, else
// playerprefs.txt in the working directory. Read at start, written by Save and at quit.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Every preference sits in one dictionary; setters and deletes change only it, Save rewrites
    /// the whole file from it, and Load refills it, skipping lines without exactly three
    /// tab-separated fields and reading any type but int or float as a string. Getters give 0 or
    /// empty when a key is missing or holds another type.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static string Path
        {
            get
            {
                string path = System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                return string.IsNullOrEmpty(path) ? "playerprefs.txt" : path;
            }
        }

        internal static void Load()
        {
            values.Clear();
            if (!File.Exists(Path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(Path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                if (parts[1] == "int")
                {
                    values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                }
                else if (parts[1] == "float")
                {
                    values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                }
                else
                {
                    values[parts[0]] = parts[2];
                }
            }
        }

        public static void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                text.Append(pair.Key).Append('\t').Append(type).Append('\t')
                    .Append(System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture)).Append('\n');
            }
            File.WriteAllText(Path, text.ToString());
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : 0;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
