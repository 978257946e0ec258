// Stand-in for Anti-Cheat Toolkit's storage: the plain file that ObscuredPrefs keeps its values in,
// persistentDataPath/ObscuredPrefs.txt, one "type<TAB>key<TAB>value" line per key. Not the toolkit.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.Storage
{
    internal static class PrefsFile
    {
        internal const string IntType = "int", FloatType = "float", StringType = "string";
        internal static readonly CultureInfo Culture = CultureInfo.InvariantCulture;
        const string FileName = "ObscuredPrefs.txt";

        static readonly Dictionary<string, (string type, string value)> values = new Dictionary<string, (string, string)>();
        static string loadedFrom;

        static PrefsFile()
        {
            Engine.Resetting += () => loadedFrom = null;
        }

        internal static string Get(string key, string type)
        {
            return Values().TryGetValue(key, out var entry) && entry.type == type ? entry.value : null;
        }

        internal static bool Has(string key) { return Values().ContainsKey(key); }

        internal static void Set(string key, string type, string value)
        {
            Values()[key] = (type, value);
            // Each Set rewrites the whole file at once, unlike the toolkit, whose ObscuredPrefs
            // keeps its values in Unity's PlayerPrefs, which Unity writes to disk only on
            // PlayerPrefs.Save or when the application quits.
            Write();
        }

        internal static void Delete(string key)
        {
            if (Values().Remove(key)) Write();
        }

        // Reads the file the first time, again after Engine.Reset and when persistentDataPath changes.
        static Dictionary<string, (string type, string value)> Values()
        {
            string path = Path.Combine(Application.persistentDataPath, FileName);
            if (path == loadedFrom) return values;
            values.Clear();
            loadedFrom = path;
            if (!File.Exists(path)) return values;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 3) values[Unescape(parts[1])] = (parts[0], Unescape(parts[2]));
            }
            return values;
        }

        // Writes a new file beside the old one, then puts it in place, so a crash never leaves half a file.
        static void Write()
        {
            var text = new StringBuilder();
            foreach (var pair in values)
                text.Append(pair.Value.type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value.value)).Append('\n');
            string temp = loadedFrom + ".tmp";
            File.WriteAllText(temp, text.ToString());
            File.Move(temp, loadedFrom, true);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            if (s.IndexOf('\\') < 0) return s;
            var b = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c != '\\' || i + 1 == s.Length) { b.Append(c); continue; }
                char n = s[++i];
                b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
            }
            return b.ToString();
        }
    }
}
