using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace Velnelia.Xml.Serialization
{
    /// <summary>
    /// Provides simple means to create XML files from data objects and vice-versa.
    /// </summary>
    public static class SimpleXmlSerializer
    {
        /// <summary>
        /// Creates an XML file from the given object.
        /// </summary>
        /// <param name="data">Object to serialize and to turn into an XML file.</param>
        /// <param name="fileName">File name and path of the XML file. Will create or overwrite an existing file.</param>
        /// <param name="encoding">Encoding of the XML file.</param>
        public static void Serialize(object data, string fileName, Encoding encoding)
        {
            // The serializer is built from the runtime type, not the declared type, so a derived
            // object is written with all its own members; a null data throws here before any file
            // is touched.
            XmlSerializer ser = new XmlSerializer(data.GetType());
            // The false argument truncates an existing file instead of appending, so a shorter
            // document never leaves stale tail content behind.
            using (TextWriter writer = new StreamWriter(fileName, false, encoding))
            {
                ser.Serialize(writer, data);
            }
        }
        /// <summary>
        /// Creates an object from the given XML file. 
        /// </summary>
        /// <typeparam name="T">Type of the object the XML file will be converted to.</typeparam>
        /// <param name="fileName">File name and path of the XML file that will be serialized to an object.</param>
        /// <param name="encoding">Encoding of the XML file.</param>
        /// <returns>Serialized object.</returns>
        public static T Deserialize<T>(string fileName, Encoding encoding)
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));
            // The given encoding is only a fallback: a byte order mark at the start of the file
            // takes precedence.
            using (TextReader reader = new StreamReader(fileName, encoding))
            {
                return (T)ser.Deserialize(reader);
            }
        }
    }
}
