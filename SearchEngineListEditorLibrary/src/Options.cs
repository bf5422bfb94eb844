/*
 * Holds the path of the last opened or saved file and persists it as UTF-16 XML through
 * SimpleXmlSerializer in Options.dat. EditorCore checks that the file exists before calling
 * LoadFromFile, which otherwise throws FileNotFoundException.
 */
namespace SearchEngineListEditorLibrary
{ 
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Velnelia.Xml.Serialization;

    public class Options
    { 
        private string mostRecentUsedFile = string.Empty;
        public string MostRecentUsedFile
        {
            get
            {
                return mostRecentUsedFile;
            }
            set
            {
                mostRecentUsedFile = value;
            }
        }
        
        /// <summary>
        /// Resolved once from Application.StartupPath, so the location follows the executable
        /// rather than the working directory.
        /// </summary>
        private static string optionsFileName = Path.Combine(Application.StartupPath, "Options.dat");
        public static string OptionsFileName
        {
            get
            {
                return optionsFileName;
            }
        }

        public static void SaveToFile(string fileName, Options target)
        {
            SimpleXmlSerializer.Serialize(target, fileName, Encoding.Unicode);
        }

        public static Options LoadFromFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                return SimpleXmlSerializer.Deserialize<Options>(fileName, Encoding.Unicode);
            }
            else
            { 
                throw new FileNotFoundException();
            }
        }
    }
}
