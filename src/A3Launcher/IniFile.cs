/*
 * Keeps settings in a text file of [Section] headers and key=value lines. It rereads the whole
 * file on every call and rewrites it on every change, so the path is the only state held between
 * calls. FindSection and FindKey locate lines for the public reads, writes and deletes, and
 * SectionEnd chooses where a new key goes so that trailing blank lines stay ahead of the next
 * header.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace A3Launcher
{
    /// <summary>
    /// Reads and writes an ini file as Windows' profile functions do: [Section] and
    /// key=value lines, names matched without regard to case, every other line kept.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public string GetString(string section, string key, string defaultValue)
        {
            List<string> lines = this.ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
            {
                return defaultValue;
            }
            // The value is everything after the first '=', trimmed: "Width = 1280" gives "1280",
            // and "a=b=c" gives "b=c".
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public int GetInteger(string section, string key, int defaultValue)
        {
            int value;
            // A missing key passes null to TryParse, which fails, so missing and non-numeric
            // values both yield the default.
            return int.TryParse(this.GetString(section, key, null), out value) ? value : defaultValue;
        }

        // Replaces the key's value in place, else adds the key at the end of its
        // section, else adds the section at the end of the file.
        public void WriteString(string section, string key, string value)
        {
            List<string> lines = this.ReadLines();
            int index = FindKey(lines, section, key);
            int header = FindSection(lines, section);
            if (index >= 0)
            {
                // The original key text and any spaces before '=' are kept and only the value is
                // replaced, so a case-insensitive match never changes the key's spelling.
                lines[index] = lines[index].Substring(0, lines[index].IndexOf('=') + 1) + value;
            }
            else if (header >= 0)
            {
                lines.Insert(SectionEnd(lines, header), key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            this.WriteLines(lines);
        }

        public void DeleteKey(string section, string key)
        {
            List<string> lines = this.ReadLines();
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines.RemoveAt(index);
                // The file is rewritten only when a key was removed; the section header stays even
                // if the section is left empty.
                this.WriteLines(lines);
            }
        }

        private List<string> ReadLines()
        {
            // ReadAllLines splits on \r\n, \n or \r; a missing file reads as empty, so the first
            // write creates it.
            return File.Exists(this.path) ? new List<string>(File.ReadAllLines(this.path)) : new List<string>();
        }

        private void WriteLines(List<string> lines)
        {
            // Every line is written back with \r\n, whatever ending it had, and the file ends with
            // one.
            File.WriteAllText(this.path, string.Join("\r\n", lines) + "\r\n");
        }

        // The name of a [Section] line, else null.
        private static string SectionName(string line)
        {
            string trimmed = line.Trim();
            int end = trimmed.IndexOf(']');
            // Text after ']' is ignored, so "[Video] ; x" names Video; "[]" gives an empty name
            // rather than null, and a line without ']' is not a header.
            return trimmed.StartsWith("[") && end > 0 ? trimmed.Substring(1, end - 1).Trim() : null;
        }

        private static int FindSection(List<string> lines, string section)
        {
            // Only the first header with the name counts; keys under a later duplicate section are
            // never found.
            return lines.FindIndex(line => string.Equals(SectionName(line), section, StringComparison.OrdinalIgnoreCase));
        }

        // The line after the section's last non-blank line.
        private static int SectionEnd(List<string> lines, int header)
        {
            int end = header + 1;
            // Comment lines count as content. For "[Video]", "Mode=full", "", "[Sound]" with the
            // header at 0, the result is 2, so a new key goes in before the blank line.
            for (int i = header + 1; i < lines.Count && SectionName(lines[i]) == null; i++)
            {
                if (lines[i].Trim().Length > 0)
                {
                    end = i + 1;
                }
            }
            return end;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int header = FindSection(lines, section);
            // The header >= 0 test ends the loop at once when the section is absent, and the scan
            // stops at the next header.
            for (int i = header + 1; header >= 0 && i < lines.Count && SectionName(lines[i]) == null; i++)
            {
                int equals = lines[i].IndexOf('=');
                // The equals > 0 test skips lines with no '=' and lines that start with it; the
                // first matching key wins.
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
