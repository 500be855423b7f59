/*
 * Each call reads the whole ini file again. Read finds the key's line under its section and gives
 * null when the file, section or key is missing. The typed getters then fall back to their
 * default, as they also do for text that does not parse. Write reads all lines, changes or adds
 * one, and writes the whole file back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Avatar
{
    /// <summary>
    /// Settings in a plain ini file beside the program: [Section] lines, then Key=Value lines.
    /// </summary>
    public class IniHelper
    {
        public static string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AHelper.SOFTNAME + ".ini");

        public static bool GetBoolean(string section, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(Read(section, key), out value) ? value : defaultValue;
        }

        public static int GetInt(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(Read(section, key), out value) ? value : defaultValue;
        }

        public static void WriteBoolean(string section, string key, bool value)
        {
            Write(section, key, value.ToString());
        }

        public static void WriteInt(string section, string key, int value)
        {
            Write(section, key, value.ToString());
        }

        private static string Read(string section, string key)
        {
            if (!File.Exists(FilePath)) return null;
            string current = null;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                // Matching is case-sensitive and needs the key directly before '=', so "SpecIdx =
                // 3" is not found. The first matching line wins.
                string text = line.Trim();
                // Lines before the first [Section] header belong to no section and are never
                // found.
                if (text.StartsWith("[") && text.EndsWith("]"))
                    current = text.Substring(1, text.Length - 2);
                else if (current == section && text.StartsWith(key + "="))
                    return text.Substring(key.Length + 1);
            }
            return null;
        }

        private static void Write(string section, string key, string value)
        {
            List<string> lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).ToList() : new List<string>();
            // The header must match exactly after trimming. If it is missing, the section is added
            // at the end of the file.
            int at = lines.FindIndex(line => line.Trim() == "[" + section + "]");
            if (at < 0)
            {
                lines.Add("[" + section + "]");
                at = lines.Count - 1;
            }
            // Scans the section for the key, stopping at the next header. For example, in [Main] /
            // A=1 / [Other], writing B=2 to Main inserts it just before [Other].
            int end = at + 1;
            while (end < lines.Count && !lines[end].Trim().StartsWith("[") && !lines[end].Trim().StartsWith(key + "="))
                end++;
            if (end < lines.Count && lines[end].Trim().StartsWith(key + "="))
                lines[end] = key + "=" + value;
            else
                lines.Insert(end, key + "=" + value);
            File.WriteAllLines(FilePath, lines);
        }
    }
}
