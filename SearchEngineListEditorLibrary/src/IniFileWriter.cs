/*
 * Writes a Folder tree to a search-engine INI file. SaveToFile flattens the root's children into
 * numbered raw items and empties or creates the target file. It then fills a fresh
 * SearchEngineIniFile with the count and each item's keys and saves it over the file. The root
 * folder itself is not written, only what it contains.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Velnelia.IO;
using System.IO;
using Velnelia.Collections.Specialized;

namespace SearchEngineListEditorLibrary {
	public class IniFileWriter {
		public void SaveToFile(string fileName, Folder root) {
			SearchEngineIniFile iniFile = new SearchEngineIniFile();

			// Raw items are collected before the file on disk is touched.
			List<Item> rawItems = GetRawItems(root);

			InitializeFile(fileName);
			WriteRawItems(rawItems, iniFile);

			iniFile.SaveToFile(fileName);
		}

		private void WriteRawItems(List<Item> rawItems, SearchEngineIniFile iniFile) {
			iniFile.WriteItemCount(rawItems.Count);
			for (int i = 0; i < rawItems.Count; i++) {
				Item rawItem = rawItems[i];
				// The list index becomes the entry number, so the entries are numbered 0 to
				// Count-1, matching the count written above.
				WriteRawItem(iniFile, rawItem, i);
			}
		}
		private void WriteRawItem(SearchEngineIniFile iniFile, Item rawItem, int itemNumber) {
			iniFile.WriteName(itemNumber, CreateRawItemString(rawItem.Name));
			iniFile.WriteURLFirst(itemNumber, CreateRawItemString(rawItem.URLFirst));
			iniFile.WriteURLLast(itemNumber, CreateRawItemString(rawItem.URLLast));
			iniFile.WriteLock(itemNumber, rawItem.Lock);
			iniFile.WriteEncode(itemNumber, rawItem.Encode);
			iniFile.WriteShotcut(itemNumber, rawItem.ShortCut);
			iniFile.WriteIcon(itemNumber, rawItem.Icon);
		}
		/// <summary>
		/// Empty strings are stored as they are. Other values go through
		/// PathUtils.DoubleQuotString, and the reader trims '"' from both ends on load.
		/// </summary>
		private string CreateRawItemString(string value) {
			if (value == string.Empty) { return value; }
			return PathUtils.DoubleQuotString(value);
		}


		private List<Item> GetRawItems(Folder root) {
			List<Item> rawItems = new List<Item>();
			foreach (Item item in root) {
				item.CreateAndAddRawItems(rawItems);
			}
			return rawItems;
		}




		/// <summary>
		/// Leaves an empty file in place, either by clearing the existing one or by creating a new
		/// one, using Encoding.Default.
		/// </summary>
		private void InitializeFile(string fileName) {
			if (File.Exists(fileName)) {
				ClearFile(fileName);
			} else {
				CreateFile(fileName);
			}
		}
		private void CreateFile(string fileName) {
			StringList sl = new StringList();
			sl.SaveToFile(fileName, Encoding.Default);
		}
		private void ClearFile(string fileName) {
			StringList sl = new StringList(fileName, Encoding.Default);
			sl.Clear();
			sl.SaveToFile(fileName, Encoding.Default);
		}
	}
}
