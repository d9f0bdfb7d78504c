// Plain stand-in of the Unity engine: PlayerPrefs kept in a plain JSON file. The file's place is a
// setting (PlayerPrefs.arquivo, host surface); with none set the values live in memory only.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>Host surface: the file that holds the saves, or null to keep them in memory.</summary>
        public static string arquivo;
        static string lido;
        static bool mudou;
        static Dictionary<string, string[]> valores = new Dictionary<string, string[]>();

        static Dictionary<string, string[]> Valores()
        {
            if (arquivo != lido)
            {
                lido = arquivo;
                valores = arquivo != null && File.Exists(arquivo)
                    ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(arquivo))
                    : new Dictionary<string, string[]>();
            }
            return valores;
        }

        static void Por(string key, string tipo, string valor) { Valores()[key] = new[] { tipo, valor }; mudou = true; }

        static string Ler(string key, string tipo)
        {
            return Valores().TryGetValue(key, out string[] v) && v[0] == tipo ? v[1] : null;
        }

        /// <summary>Writes the file when something changed; the engine calls it after each frame.</summary>
        internal static void Gravar()
        {
            if (!mudou || arquivo == null) return;
            mudou = false;
            File.WriteAllText(arquivo, JsonSerializer.Serialize(Valores()));
        }

        public static void SetInt(string key, int value) { Por(key, "int", value.ToString()); }
        public static void SetFloat(string key, float value) { Por(key, "float", value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Por(key, "string", value ?? ""); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v = Ler(key, "int");
            return v == null ? defaultValue : int.Parse(v);
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            string v = Ler(key, "float");
            return v == null ? defaultValue : float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue = "") { return Ler(key, "string") ?? defaultValue; }
        public static bool HasKey(string key) { return Valores().ContainsKey(key); }

        public static void DeleteAll()
        {
            Valores().Clear();
            mudou = true;
            Gravar();
        }
    }
}
