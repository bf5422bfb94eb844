using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Velnelia.Collections.Specialized
{
    /// <summary>
    /// A list of text lines that can be loaded from and saved to a file.
    /// </summary>
    public class StringList : List<string>
    {
        public StringList()
        {
        }

        /// <summary>
        /// Loads every line of the given file.
        /// </summary>
        public StringList(string fileName, Encoding encoding) : base(File.ReadAllLines(fileName, encoding))
        {
        }

        /// <summary>
        /// Writes the lines to the file, creating or overwriting it.
        /// </summary>
        public void SaveToFile(string fileName, Encoding encoding)
        {
            File.WriteAllLines(fileName, this, encoding);
        }
    }
}
