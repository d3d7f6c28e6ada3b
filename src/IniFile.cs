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
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                }
                else if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase) && text.Contains("="))
                {
                    int equals = text.IndexOf('=');
                    if (string.Equals(text.Substring(0, equals).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        return text.Substring(equals + 1).Trim();
                    }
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
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    inSection = string.Equals(text.Substring(1, text.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection)
                {
                    int equals = text.IndexOf('=');
                    if (equals >= 0 && string.Equals(text.Substring(0, equals).Trim(), Key, StringComparison.OrdinalIgnoreCase))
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
    }
}
