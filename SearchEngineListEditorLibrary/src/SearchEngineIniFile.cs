/*
 * Wraps an IniFileLight document whose single "SearchEngine" section stores the search-engine
 * list. Each entry's values sit under keys built from its index and a suffix, such as
 * SearchEngine3_Name, next to a SearchEngineCount key. Reads strip surrounding double quotes and
 * convert integers and booleans from text, and writes add keys as text. Files are read and written
 * with Encoding.Default. A new instance already holds an empty section, so writing can start at
 * once, while LoadFromFile replaces the whole document with the file's content.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Gajatko.IniFiles.Light;
using System.IO;

namespace SearchEngineListEditorLibrary {
	public class SearchEngineIniFile {
		private IniFileLight iniFile;
		/// <summary>
		/// Parses the file and reports only whether it has the SearchEngine section.
		/// </summary>
		public static bool IsValidSearchIniFile(string fileName) {
			IniFileLight temp = new IniFileLight(fileName);
			return temp.Sections.ContainsKey(sectionName);
		}
		public SearchEngineIniFile() {
			Initialize();
		}
		private void Initialize() {
			iniFile = new IniFileLight();
			iniFile.Sections.Add(sectionName, new Dictionary<string, string>());
		}
		/// <summary>
		/// Throws FileNotFoundException when the file does not exist. Otherwise the document built
		/// by Initialize, with its empty section, is replaced by the one read from the file.
		/// </summary>
		public void LoadFromFile(string fileName) {
			if (File.Exists(fileName)) {
				using (StreamReader reader = new StreamReader(fileName, Encoding.Default)) {
					iniFile = new IniFileLight(reader);
				}
			} else {
				throw new FileNotFoundException();
			}
		}
		/// <summary>
		/// The file is overwritten, not appended to.
		/// </summary>
		public void SaveToFile(string fileName) {
			const int bufferSize = 100;
			using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.Default, bufferSize)) {
				iniFile.Save(writer);
			}
		}
		/// <summary>
		/// A missing key reads as an empty string rather than failing here.
		/// </summary>
		private string ReadString(string key) {
			if (iniFile.Sections[sectionName].ContainsKey(key)) {
				return RemoveQuotaitions(iniFile.Sections[sectionName][key]);
			} else {
				return string.Empty;
			}
		}
		/// <summary>
		/// Trims every leading and trailing '"' character, so a stored value wrapped in double
		/// quotes comes back without them.
		/// </summary>
		private string RemoveQuotaitions(string value) {
			return value.Trim(doubleQuotation);
		}
		/// <summary>
		/// A missing key yields an empty string, which Convert.ToInt32 answers with a
		/// FormatException.
		/// </summary>
		private int ReadInteger(string key) {
			string value = ReadString(key);
			return Convert.ToInt32(value);
		}
		/// <summary>
		/// The value is read as an integer, so "0" is false and any other number is true.
		/// </summary>
		private bool ReadBoolean(string key) {
			string value = ReadString(key);
			return Convert.ToBoolean(Convert.ToInt32(value));
		}
		/// <summary>
		/// Dictionary.Add throws on a key that is already present, so each key can be written once
		/// per instance. IniFileWriter uses a fresh instance for every save.
		/// </summary>
		private void WriteString(string key, string value) {
			iniFile.Sections[sectionName].Add(key, value);
		}
		private void WriteInteger(string key, int value) {
			WriteString(key, value.ToString());
		}
		/// <summary>
		/// Booleans are stored as 1 or 0.
		/// </summary>
		private void WriteBoolean(string key, bool value) {
			int temp = Convert.ToInt32(value);
			WriteString(key, temp.ToString());
		}



		public int ReadItemCount() {
			return ReadInteger(searchEngineCountKey);
		}
		public string ReadName(int itemNumber) {
			return ReadString(CreateNameKey(itemNumber));
		}
		public string ReadURLFirst(int itemNumber) {
			return ReadString(CreateURLFirstKey(itemNumber));
		}
		public string ReadURLLast(int itemNumber) {
			return ReadString(CreateURLLastKey(itemNumber));
		}
		public int ReadEncode(int itemNumber) {
			return ReadInteger(CreateEncodeKey(itemNumber));
		}
		public int ReadShotcut(int itemNumber) {
			return ReadInteger(CreateShortcutKey(itemNumber));
		}
		public bool ReadLock(int itemNumber) {
			return ReadBoolean(CreateLockKey(itemNumber));
		}
		public int ReadIcon(int itemNumber) {
			return ReadInteger(CreateIconKey(itemNumber));
		}

		public void WriteItemCount(int count) {
			WriteInteger(searchEngineCountKey, count);
		}
		public void WriteName(int itemNumber, string value) {
			WriteString(CreateNameKey(itemNumber), value);
		}
		public void WriteURLFirst(int itemNumber, string value) {
			WriteString(CreateURLFirstKey(itemNumber), value);
		}
		public void WriteURLLast(int itemNumber, string value) {
			WriteString(CreateURLLastKey(itemNumber), value);
		}
		public void WriteEncode(int itemNumber, int value) {
			WriteInteger(CreateEncodeKey(itemNumber), value);
		}
		public void WriteShotcut(int itemNumber, int value) {
			WriteInteger(CreateShortcutKey(itemNumber), value);
		}
		public void WriteLock(int itemNumber, bool value) {
			WriteBoolean(CreateLockKey(itemNumber), value);
		}
		public void WriteIcon(int itemNumber, int value) {
			WriteInteger(CreateIconKey(itemNumber), value);
		}




		private string CreateNameKey(int itemNumber) {
			return CreateKey(itemNumber, "_Name");
		}
		private string CreateLockKey(int itemNumber) {
			return CreateKey(itemNumber, "_Lock");
		}
		private string CreateURLFirstKey(int itemNumber) {
			return CreateKey(itemNumber, "_First");
		}
		private string CreateURLLastKey(int itemNumber) {
			return CreateKey(itemNumber, "_Last");
		}
		private string CreateShortcutKey(int itemNumber) {
			return CreateKey(itemNumber, "_Shortcut");
		}
		private string CreateEncodeKey(int itemNumber) {
			return CreateKey(itemNumber, "_Encode");
		}
		private string CreateIconKey(int itemNumber) {
			return CreateKey(itemNumber, "_Icon");
		}
		/// <summary>
		/// Item 3 with "_Name" gives SearchEngine3_Name. The numbers follow the order in which
		/// IniFileWriter writes the entries.
		/// </summary>
		private string CreateKey(int itemNumber, string propertyName) {
			return "SearchEngine" + itemNumber.ToString() + propertyName;
		}





		private static string sectionName = "SearchEngine";
		private static string searchEngineCountKey = "SearchEngineCount";

		private char doubleQuotation = Convert.ToChar("\"");
	}
}
