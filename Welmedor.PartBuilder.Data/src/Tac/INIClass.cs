/*
 * Each public call reads the whole file again into a list of lines, finds the section header's
 * index, then the key between that header and the next one, and a write saves the whole list back
 * in the system default encoding. FindSection, SectionEnd and FindKey all work on that list: a
 * section runs from its header up to the line before the next line that starts with "[", or to the
 * end of the file. Only the path is kept between calls, so every call sees changes made to the
 * file since the last one.
 */
namespace Welmedor.Tac.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Reads and writes sections and keys of an INI file. Section and key names match without
    /// regard to letter case; a missing file, section or key reads as an empty string, and a write
    /// creates what is missing.
    /// </summary>
    public class INIClass
    {
        public string inipath;

        public INIClass(string INIPath)
        {
            inipath = INIPath;
        }

        public bool ExistINIFile()
        {
            return File.Exists(inipath);
        }

        public string IniReadValue(string Section, string Key)
        {
            List<string> lines = ReadLines();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                return string.Empty;
            }
            int index = FindKey(lines, start, Key);
            if (index < 0)
            {
                return string.Empty;
            }
            string line = lines[index];
            // The value is everything after the first '=', trimmed, so the line "Path = a=b "
            // reads as "a=b".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                lines.Add("[" + Section + "]");
                // A new header goes at the end of the file, and start points at it, so the new key
                // lands on the line right after it.
                start = lines.Count - 1;
            }
            string line = Key + "=" + Value;
            int index = FindKey(lines, start, Key);
            if (index >= 0)
            {
                lines[index] = line;
            }
            else
            {
                // A new key goes after the last key of its section, ahead of any blank lines.
                int end = SectionEnd(lines, start);
                while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                {
                    end--;
                }
                lines.Insert(end, line);
            }
            File.WriteAllLines(inipath, lines.ToArray(), Encoding.Default);
        }

        public void RemoveSection(string Section)
        {
            List<string> lines = ReadLines();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                return;
            }
            // This removes the header and every line up to the next header, including any comments
            // and blank lines in the section.
            lines.RemoveRange(start, SectionEnd(lines, start) - start);
            File.WriteAllLines(inipath, lines.ToArray(), Encoding.Default);
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(inipath))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(inipath, Encoding.Default));
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // When the same header appears more than once, the first one wins for reads,
                // writes and removal.
                if (line.StartsWith("[") && line.EndsWith("]") && string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int SectionEnd(List<string> lines, int start)
        {
            int end = start + 1;
            // Any line that starts with "[" after leading spaces ends a section here, even if it
            // has no closing "]".
            while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
            {
                end++;
            }
            return end;
        }

        private static int FindKey(List<string> lines, int start, string key)
        {
            int end = SectionEnd(lines, start);
            for (int i = start + 1; i < end; i++)
            {
                int equals = lines[i].IndexOf('=');
                // Requiring equals > 0 skips lines that have no '=' or that start with it. When a
                // key appears twice, the first one is read and overwritten.
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
