/*
 * Reads and writes key=value settings under [section] headers in a UTF-8 text file. Every call
 * rereads the whole file and every write rewrites all of it, so nothing is cached between calls
 * and edits made elsewhere are seen at once. Section and key names match case-insensitively. Lines
 * keep their order, and lines that are not touched, such as comments, are written back unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DRAROVIO.Core
{
    /// <summary>
    /// INI文件的读写（[节]和键=值），写入时保存整个文件
    /// </summary>
    public class IniFile
    {
        private readonly string _Path;

        public IniFile(string path)
        {
            _Path = path;
        }

        private List<string> ReadLines()
        {
            // A missing file reads as empty, so reads return the default and the first write
            // creates the file.
            return File.Exists(_Path) ? new List<string>(File.ReadAllLines(_Path, Encoding.UTF8)) : new List<string>();
        }

        private static bool IsSection(string line, out string name)
        {
            string t = line.Trim();
            // "[Main]" gives "Main" and "[ x ]" gives "x"; a lone "[" is not a section header.
            name = t.Length > 1 && t[0] == '[' && t[t.Length - 1] == ']' ? t.Substring(1, t.Length - 2).Trim() : null;
            return name != null;
        }

        /// <summary>
        /// 返回值的行号，没有时返回-1；sectionEnd为该节最后一行之后的位置（没有该节时为-1）
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string name;
                if (IsSection(lines[i], out name))
                {
                    // Any other header ends the search region; a section split into two blocks is
                    // searched in both, and sectionEnd ends up after the last block.
                    inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection) continue;
                // sectionEnd moves past every line seen inside the section, so a new key is
                // inserted after the section's last line, including trailing blank or comment
                // lines.
                sectionEnd = i + 1;
                int eq = lines[i].IndexOf('=');
                // eq > 0 rejects lines that start with '='; the key part is trimmed, so "Port = 1"
                // matches the key "port", and the first match wins.
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public string IniReadValue(string section, string key)
        {
            return IniReadValue(section, key, "");
        }

        public string IniReadValue(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int end;
            int i = Find(lines, section, key, out end);
            // The value is everything after the first '=', trimmed, so "Path=a=b" reads "a=b".
            return i < 0 ? defaultValue : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int end;
            int i = Find(lines, section, key, out end);
            string line = key + "=" + value;
            // Example: writing Server=x to a section DB that does not exist adds "[DB]" and
            // "Server=x" at the end of the file.
            if (i >= 0) lines[i] = line;
            else if (end >= 0) lines.Insert(end, line);
            else { lines.Add("[" + section + "]"); lines.Add(line); }
            // Encoding.UTF8 writes a byte-order mark, which ReadLines recognizes on the next read.
            File.WriteAllLines(_Path, lines.ToArray(), Encoding.UTF8);
        }
    }
}
