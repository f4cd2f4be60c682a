using System;
using System.Collections.Generic;
using System.IO;

namespace FitnessManager
{
    /// <summary>
    /// Reads and writes key=value lines under [section] headers of an ini file.
    /// </summary>
    public class IniRW
    {
        public string path;

        public IniRW(string INIPath)
        {
            path = INIPath;
        }

        private List<string> Lines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        /// <summary>
        /// The index of the key's line inside the section, or -1; end is where the section ends.
        /// </summary>
        private int Find(List<string> lines, string Section, string Key, out int end)
        {
            end = -1;
            int found = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("["))
                {
                    if (inSection) break;
                    inSection = string.Equals(s, "[" + Section + "]", StringComparison.OrdinalIgnoreCase);
                    if (inSection) end = i + 1;
                    continue;
                }
                if (!inSection) continue;
                if (s != "") end = i + 1;
                int eq = s.IndexOf('=');
                if (eq > 0 && string.Equals(s.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    found = i;
            }
            return found;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = Lines();
            int end;
            int i = Find(lines, Section, Key, out end);
            string line = Key + "=" + Value;
            if (i >= 0) lines[i] = line;
            else if (end >= 0) lines.Insert(end, line);
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// An empty string when the file, the section or the key is missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            List<string> lines = Lines();
            int end;
            int i = Find(lines, Section, Key, out end);
            if (i < 0) return "";
            string s = lines[i];
            return s.Substring(s.IndexOf('=') + 1).Trim();
        }
    }
}
