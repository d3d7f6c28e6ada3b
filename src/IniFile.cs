using System;
using System.Collections.Generic;
using System.IO;

namespace JalveZo
{
    /// <summary>
    /// Reads and writes one INI file of "[section]" and "key=value" lines. The file is read from
    /// disk on every call, because the launcher downloads it again while it runs.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>The key's value in the section, or "" when the file, section or key is missing.</summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string section = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (SectionOf(text) != null)
                {
                    section = SectionOf(text);
                }
                else if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase) && IsKey(text, Key))
                {
                    return text.Substring(text.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>Sets the key in the section of the file at iniPath, adding file, section or key as needed.</summary>
        public void IniWriteValue(string Section, string Key, string Value, string iniPath)
        {
            List<string> lines = File.Exists(iniPath) ? new List<string>(File.ReadAllLines(iniPath)) : new List<string>();
            int sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (SectionOf(text) != null)
                {
                    inSection = string.Equals(SectionOf(text), Section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection)
                {
                    if (IsKey(text, Key))
                    {
                        lines[i] = Key + "=" + Value;
                        File.WriteAllLines(iniPath, lines);
                        return;
                    }
                    if (text != "")
                    {
                        sectionEnd = i + 1;
                    }
                }
            }
            if (sectionEnd < 0)
            {
                lines.Add("[" + Section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, Key + "=" + Value);
            File.WriteAllLines(iniPath, lines);
        }

        /// <summary>The name of a "[section]" line, or null for any other line.</summary>
        private static string SectionOf(string text)
        {
            return text.StartsWith("[") && text.EndsWith("]") ? text.Substring(1, text.Length - 2).Trim() : null;
        }

        /// <summary>Whether a "key=value" line holds the key.</summary>
        private static bool IsKey(string text, string key)
        {
            int equals = text.IndexOf('=');
            return equals >= 0 && string.Equals(text.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
