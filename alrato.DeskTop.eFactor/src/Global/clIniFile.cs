/*
 * Reads and writes Key=Value settings in a .ini file, loading the whole file again on every call.
 * Find looks for a key only inside the first header matching its section, with names compared
 * case-insensitively. Write replaces the line in place, inserts it right after the section header,
 * or appends a new section at the end. It then rewrites the whole file as UTF-8 without a
 * byte-order mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace alrato.DeskTop.Global
{
    /// <summary>
    /// A Windows-style .ini file ([Section] lines, Key=Value lines) read and written in UTF-8.
    /// </summary>
    public class clIniFile
    {
        private readonly string _Path;

        public clIniFile(string IniPath)
        {
            _Path = IniPath;
        }

        /// <summary>
        /// A missing file reads as no lines, so Read returns an empty text and KeyExists returns
        /// false.
        /// </summary>
        private List<string> Lines() => File.Exists(_Path) ? File.ReadAllLines(_Path, Encoding.UTF8).ToList() : new List<string>();

        /// <summary>
        /// Index of the Key line inside Section, or -1; iSection gets the section's line or -1.
        /// </summary>
        private static int Find(List<string> lines, string Key, string Section, out int iSection)
        {
            iSection = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("["))
                {
                    // The matched section ends at the next header, so a later header with the same
                    // name is never searched.
                    if (iSection >= 0) return -1;
                    if (string.Equals(s.Trim('[', ']'), Section, StringComparison.OrdinalIgnoreCase)) iSection = i;
                }
                else if (iSection >= 0 && s.Contains("=") && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public string Read(string Key, string Section)
        {
            List<string> lines = Lines();
            int i = Find(lines, Key, Section, out _);
            // Value is everything after the first '=', trimmed: the line "FontSize = 9 " gives
            // "9".
            return i < 0 ? string.Empty : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public void Write(string Key, string Value, string Section)
        {
            List<string> lines = Lines();
            int i = Find(lines, Key, Section, out int iSection);
            if (i >= 0)
                lines[i] = Key + "=" + Value;
            else if (iSection >= 0)
                lines.Insert(iSection + 1, Key + "=" + Value);
            else
                lines.AddRange(new[] { "[" + Section + "]", Key + "=" + Value });
            File.WriteAllLines(_Path, lines, new UTF8Encoding(false));
        }

        public bool KeyExists(string Key, string Section) => Find(Lines(), Key, Section, out _) >= 0;
    }
}
