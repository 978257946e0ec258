// Stand-in for Anti-Cheat Toolkit's ObscuredPrefs: typed values kept in a plain file under
// persistentDataPath (no obfuscation), written through on every change. Not the toolkit; see README.
using CodeStage.AntiCheat.Storage;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static void SetInt(string key, int value) { PrefsFile.Set(key, PrefsFile.IntType, value.ToString(PrefsFile.Culture)); }
        public static void SetFloat(string key, float value) { PrefsFile.Set(key, PrefsFile.FloatType, value.ToString("R", PrefsFile.Culture)); }
        public static void SetString(string key, string value) { PrefsFile.Set(key, PrefsFile.StringType, value ?? ""); }

        // As Unity's PlayerPrefs: a key that is missing or holds another type gives 0, 0f or "".
        public static int GetInt(string key)
        {
            string v = PrefsFile.Get(key, PrefsFile.IntType);
            return v == null ? 0 : int.Parse(v, PrefsFile.Culture);
        }

        public static float GetFloat(string key)
        {
            string v = PrefsFile.Get(key, PrefsFile.FloatType);
            return v == null ? 0f : float.Parse(v, PrefsFile.Culture);
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return PrefsFile.Get(key, PrefsFile.StringType) ?? defaultValue; }

        public static bool HasKey(string key) { return PrefsFile.Has(key); }
        public static void DeleteKey(string key) { PrefsFile.Delete(key); }
    }
}
