using System;
using System.IO;

namespace Utils
{
    //reads values from a Windows INI file, in managed code so that it runs under Mono too
    public class IniFile
    {
        private string[] lines;

        public IniFile(string path)
        {
            lines = File.ReadAllLines(path);
        }

        //returns the value of key in [section], or "" when either is absent (names ignore case, as on Windows)
        public string ReadString(string section, string key)
        {
            bool inSection = false;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection)
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(equals + 1).Trim();
                    }
                }
            }
            return "";
        }
    }
}
