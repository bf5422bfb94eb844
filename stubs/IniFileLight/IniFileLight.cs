// Stand-in: a small working replacement for the outside INI library Gajatko.IniFiles.Light, which
// no package registry serves. It holds only the members that the editor calls.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Gajatko.IniFiles.Light
{
    /// <summary>
    /// An INI file in memory: section name to its key/value pairs. "[Section]" lines open a
    /// section and "key=value" lines fill it; any other line is passed over, so a file that is not
    /// an INI file loads with no sections.
    /// </summary>
    public class IniFileLight
    {
        public Dictionary<string, Dictionary<string, string>> Sections { get; private set; }

        public IniFileLight()
        {
            Sections = new Dictionary<string, Dictionary<string, string>>();
        }

        public IniFileLight(string fileName) : this()
        {
            using (StreamReader reader = new StreamReader(fileName, Encoding.Default))
            {
                Load(reader);
            }
        }

        public IniFileLight(TextReader reader) : this()
        {
            Load(reader);
        }

        private void Load(TextReader reader)
        {
            Dictionary<string, string> section = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = new Dictionary<string, string>();
                    Sections[line.Substring(1, line.Length - 2).Trim()] = section;
                }
                else if (section != null && 0 < equals)
                {
                    section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
        }

        public void Save(TextWriter writer)
        {
            foreach (KeyValuePair<string, Dictionary<string, string>> section in Sections)
            {
                writer.WriteLine("[" + section.Key + "]");
                foreach (KeyValuePair<string, string> pair in section.Value)
                {
                    writer.WriteLine(pair.Key + "=" + pair.Value);
                }
            }
        }
    }
}
