/*
 * Each call reads the whole file again and writes it back in full, so nothing is cached and a
 * write always starts from what is on disk at that moment. Reads and writes both go through Find:
 * a read takes the text after the key's first '='; a write replaces the key's line, inserts a new
 * line after the section's last non-blank line, or appends a new section and key at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PrintEtiket
{
    /// <summary>
    /// Reads and writes [Section] Key=Value files; names match without regard to case, a missing
    /// file, section or key reads as "".
    /// </summary>
    public class IniFile
    {
        public string Path { get; }

        public IniFile(string iniPath)
        {
            Path = iniPath;
        }

        /// <summary>
        /// A missing file reads as no lines, so the first write creates the file.
        /// </summary>
        private List<string> ReadLines() =>
            File.Exists(Path) ? new List<string>(File.ReadAllLines(Path, Encoding.UTF8)) : new List<string>();

        /// <summary>
        /// Index of the key's line inside the section, or -1; sectionEnd is where a new key goes.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            var inSection = false;
            for (var i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Every header resets inSection, so if the same section appears twice, both
                    // parts are searched and sectionEnd follows the later one.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection) continue;
                // Blank lines don't move sectionEnd, so a new key goes right after the last filled
                // line, ahead of any blank gap before the next section.
                if (line != "") sectionEnd = i + 1;
                // eq > 0 skips lines without '=' or starting with it; only text before the first
                // '=' is the key, so "A=b=c" reads as key A with value "b=c".
                var eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public string IniReadValue(string section, string key)
        {
            var lines = ReadLines();
            var i = Find(lines, section, key, out _);
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(string section, string key, string value)
        {
            var lines = ReadLines();
            var i = Find(lines, section, key, out var sectionEnd);
            // The line is rebuilt from the key as passed, so its case replaces the stored one.
            if (i >= 0) lines[i] = key + "=" + value;
            else if (sectionEnd >= 0) lines.Insert(sectionEnd, key + "=" + value);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(Path, lines, new UTF8Encoding(false));
        }
    }
}
