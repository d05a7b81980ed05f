/*
 * Gets ini values by section and key, reading the whole UTF-8 file on every call. IniWriteValue
 * replaces a key in place, adds it to its section, or appends the section at the end, and then
 * rewrites the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace belsano.LicenseCore.Common
{
    /// <summary>
    /// Reads and writes "key=value" lines under "[section]" headers of an ini file.
    /// Section and key names are matched without regard to case.
    /// </summary>
    public class LicIniFile
    {
        private readonly string _file;

        public LicIniFile(string file)
        {
            _file = file;
        }

        public string IniReadValue(string section, string key, string defaultValue)
        {
            if (!File.Exists(_file)) return defaultValue;
            string current = null;
            foreach (string raw in File.ReadAllLines(_file, Encoding.UTF8)) {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int i = line.IndexOf('=');
                // i > 0 skips lines with no key before the '='. The first matching line wins, and
                // its value may itself contain '=': "a = b=c" gives b=c. Lines above the first
                // header have a null section and match only when section is null.
                if (i > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(i + 1).Trim();
            }
            return defaultValue;
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(_file) ? new List<string>(File.ReadAllLines(_file, Encoding.UTF8)) : new List<string>();
            bool inSection = false;
            int insertAt = -1;
            for (int n = 0; n < lines.Count; n++) {
                string line = lines[n].Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) insertAt = n + 1;
                    continue;
                }
                if (!inSection || line.Length == 0) continue;
                // Blank lines were skipped above without moving insertAt, so a new key lands after
                // the section's last non-blank line, ahead of any blank lines before the next
                // header.
                insertAt = n + 1;
                int i = line.IndexOf('=');
                if (i > 0 && string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase)) {
                    // The whole line is replaced, so the key takes the spelling passed in and the
                    // old spacing is lost.
                    lines[n] = key + "=" + value;
                    File.WriteAllLines(_file, lines, Encoding.UTF8);
                    return;
                }
            }
            // The section was not found, so it is appended at the end and the key follows it.
            if (insertAt < 0) {
                lines.Add("[" + section + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, key + "=" + value);
            // The folder is created only on this path; the in-place replace above writes to a file
            // that already exists.
            string dir = Path.GetDirectoryName(_file);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllLines(_file, lines, Encoding.UTF8);
        }
    }
}
