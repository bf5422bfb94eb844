/*
 * Turns the flat, numbered entries of a search-engine INI file into a Folder tree. ReadRawItems
 * loads every entry as a plain Item, then CreateItemTree walks them in order with a stack whose
 * top is the folder that receives new items. A Name starting with "[" opens a folder, a Name
 * starting with "]" closes the current one, a URLFirst starting with "group:" makes a Group, a
 * Name equal to Bar.BarString makes a Bar, and anything else becomes a SearchEngine. The returned
 * root has no Owner; ItemTree assigns it.
 */
using System;
using System.Collections.Generic;

namespace SearchEngineListEditorLibrary {
	public class IniFileReader {
		private readonly char pipe = Convert.ToChar("|");

		public Folder LoadFromFile(string fileName) {
			List<Item> rawItems = ReadRawItems(fileName);
			return CreateItemTree(rawItems);
		}

		private List<Item> ReadRawItems(string fileName) {
			SearchEngineIniFile iniFile = new SearchEngineIniFile();
			iniFile.LoadFromFile(fileName);

			int itemCount = iniFile.ReadItemCount();
			List<Item> rawItems = new List<Item>();
			// Entries are numbered from 0 up to the stored count minus one. That count alone
			// decides how many entries are read.
			for (int i = 0; i < itemCount; i++) {
				Item rawItem = ReadRawItem(iniFile, i);
				rawItems.Add(rawItem);
			}
			return rawItems;
		}
		private Item ReadRawItem(SearchEngineIniFile iniFile, int itemNumber) {
			Item rawItem = new Item();
			rawItem.Name = iniFile.ReadName(itemNumber);
			rawItem.URLFirst = iniFile.ReadURLFirst(itemNumber);
			rawItem.URLLast = iniFile.ReadURLLast(itemNumber);
			rawItem.Icon = iniFile.ReadIcon(itemNumber);
			rawItem.Lock = iniFile.ReadLock(itemNumber);
			rawItem.ShortCut = iniFile.ReadShotcut(itemNumber);
			rawItem.Encode = iniFile.ReadEncode(itemNumber);
			return rawItem;
		}

		private Folder CreateItemTree(List<Item> rawItems) {
			Folder root = new Folder();
			root.Name = Folder.RootName;

			// Root is pushed first. When opening and closing markers pair up, root is never
			// popped, so Peek always finds a folder to add to.
			Stack<Folder> folders = new Stack<Folder>();

			SetCurrentFolder(root, folders);

			foreach (Item rawItem in rawItems) {
				CreateItemAndAddToTree(rawItem, folders);
			}

			return root;
		}

		/// <summary>
		/// A closing marker only pops the stack and creates no item.
		/// </summary>
		private void CreateItemAndAddToTree(Item rawItem, Stack<Folder> folders) {
			if (IsFolderLast(rawItem)) {
				BackToPreviousCurrentFolder(folders);
				return;
			}

			DoCreateItemAndAddToTree(rawItem, folders);
		}
		/// <summary>
		/// The folder is added to the current folder before it is pushed. It therefore lands inside
		/// its parent and then receives the entries that follow it.
		/// </summary>
		private void DoCreateItemAndAddToTree(Item rawItem, Stack<Folder> folders) {
			Item item = CreateItem(rawItem);

			AddItemToCurrentFolder(item, folders);

			if (item is Folder) {
				Folder folder = item as Folder;
				SetCurrentFolder(folder, folders);
			}
		}
		private void AddItemToCurrentFolder(Item item, Stack<Folder> folders) {
			folders.Peek().Add(item);
		}
		private void SetCurrentFolder(Folder newCurrentFolder, Stack<Folder> folders) {
			folders.Push(newCurrentFolder);
		}
		private void BackToPreviousCurrentFolder(Stack<Folder> folders) {
			folders.Pop();
		}

		/// <summary>
		/// Check order matters: a folder marker wins over a group prefix, and the group test wins
		/// over the bar test.
		/// </summary>
		private Item CreateItem(Item rawItem) {
			Item item;
			if (IsFolderFirst(rawItem)) {
				item = CreateFolder(rawItem);
			} else if (IsGroup(rawItem)) {
				item = CreateGroup(rawItem);
			} else if (IsBar(rawItem)) {
				item = new Bar();
			} else {
				item = CreateSearchEngine(rawItem);
			}
			return item;
		}
		private Item CreateSearchEngine(Item rawItem) {
			SearchEngine searchEngine = new SearchEngine();
			rawItem.CopyTo(searchEngine);
			return searchEngine;
		}

		/// <summary>
		/// Only Name, ShortCut, Icon and the member names are carried over. URLLast, Lock and
		/// Encode of the raw entry are not used.
		/// </summary>
		private Item CreateGroup(Item rawItem) {
			Group group = new Group();
			group.Name = rawItem.Name;
			group.ShortCut = rawItem.ShortCut;
			group.Icon = rawItem.Icon;
			group.SearchEngineNames = GetItemNames(rawItem);
			return group;
		}
		/// <summary>
		/// Strips the "group:" prefix and splits the rest on '|', so "group:A|B" gives A and B. An
		/// empty remainder gives one empty name.
		/// </summary>
		private List<string> GetItemNames(Item rawItem) {
			string names = rawItem.URLFirst.Substring("group:".Length);
			return new List<string>(names.Split(pipe));
		}

		/// <summary>
		/// Drops only the leading '[', so "[Tools" becomes a folder named Tools.
		/// </summary>
		private Item CreateFolder(Item rawItem) {
			string folderName = rawItem.Name.Substring(1);
			Folder folder = new Folder();
			folder.Name = folderName;
			return folder;
		}

		private bool IsBar(Item rawItem) {
			return rawItem.Name == Bar.BarString;
		}
		private bool IsFolderFirst(Item rawItem) {
			return rawItem.Name.StartsWith("[");
		}
		private bool IsFolderLast(Item rawItem) {
			return rawItem.Name.StartsWith("]");
		}

		private bool IsGroup(Item rawItem) {
			return rawItem.URLFirst.StartsWith("group:");
		}
	}
}
