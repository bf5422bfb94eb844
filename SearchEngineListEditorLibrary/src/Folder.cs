/*
 * Folder is an Item that holds an ordered list of child Items and exposes it through IList<Item>.
 * Each change made through Add, Insert, Remove or Clear keeps the children's Parent and Owner in
 * step with this folder, then calls NotifyToOwner so the tree's observers hear of it.
 * CreateAndAddRawItems flattens the subtree into the bracketed entry form the INI writer stores,
 * and Clone copies the whole subtree. The New* helpers append default-named children, and FindAll
 * searches one level or the whole subtree.
 */
using System;
using System.Collections.Generic;
using Velnelia.Collections.Generic;

namespace SearchEngineListEditorLibrary {
	public class Folder : Item, IList<Item> {
		public Folder() {
			children = new List<Item>();
		}

		/// <summary>
		/// Backing list, set once in the constructor. Its order is the order in which children are
		/// written to file.
		/// </summary>
		private List<Item> children {
			get; set;
		}

		/// <summary>
		/// Passes the owner down the whole subtree, because each child that is a Folder runs this
		/// override in turn. Add and Insert rely on this when a folder with children is attached.
		/// </summary>
		internal override void SetOwner(ItemTree owner) {
			base.SetOwner(owner);
			foreach (Item item in children) {
				item.SetOwner(owner);
			}
		}

		/// <summary>
		/// Emits an opening marker, then each child's own raw items, then a closing marker. For a
		/// folder Tools holding engine A this appends Items named "[Tools", "A" and "]", which
		/// IniFileReader turns back into the same nesting.
		/// </summary>
		public override void CreateAndAddRawItems(List<Item> rawItems) {
			rawItems.Add(CreateFolderFirstRawItem());
			foreach (Item item in this) {
				item.CreateAndAddRawItems(rawItems);
			}
			rawItems.Add(CreateFolderLastRawItem());
		}
		private Item CreateFolderFirstRawItem() {
			return CreateRawItem("[" + Name);
		}
		private Item CreateFolderLastRawItem() {
			return CreateRawItem("]");
		}
		private Item CreateRawItem(string name) {
			Item rawItem = new Item();
			rawItem.Name = name;
			return rawItem;
		}

		public void NewSearchEngine() {
			SearchEngine searchEngine = new SearchEngine();
			searchEngine.Name = "NewSearchEngine";

			Add(searchEngine);
		}
		public void NewFolder() {
			Folder folder = new Folder();
			folder.Name = "NewFolder";

			Add(folder);
		}
		public void NewGroup() {
			Group group = CreateGroup();

			Add(group);
		}
		/// <summary>
		/// The new group lists the names of the SearchEngines directly in this folder, in child
		/// order. Subfolders are not searched, so for children A (engine), F (folder), B (engine)
		/// the names are A and B.
		/// </summary>
		private Group CreateGroup() {
			Group group;
			List<SearchEngine> searchEngines;

			group = new Group();
			group.Name = "NewGroup";
			searchEngines = GetSearchEngines();

			SetAllSearchEngineNames(group, searchEngines);

			return group;
		}
		private void SetAllSearchEngineNames(Group group, List<SearchEngine> searchEngines) {
			List<string> searchEngineNames = new List<string>();
			foreach (SearchEngine searchEngine in searchEngines) {
				searchEngineNames.Add(searchEngine.Name);
			}
			group.SearchEngineNames = searchEngineNames;
		}

		private List<SearchEngine> GetSearchEngines() {
			List<SearchEngine> searchEngines = new List<SearchEngine>();
			foreach (Item item in this) {
				if (item is SearchEngine) {
					searchEngines.Add(item as SearchEngine);
				}
			}
			return searchEngines;
		}
		public void NewBar() {
			Add(new Bar());
		}




		#region IList<Item> メンバ

		public IEnumerator<Item> GetEnumerator() {
			return children.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public int IndexOf(Item item) {
			return children.IndexOf(item);
		}

		/// <summary>
		/// Parent becomes this folder and Owner becomes this folder's Owner. That Owner may be null
		/// for a folder that is not in a tree yet, in which case ItemTree.SetRoot assigns owners
		/// later.
		/// </summary>
		public void Insert(int index, Item item) {
			children.Insert(index, item);
			item.SetParent(this);
			SetOwnerAndNotifyToOwner(item, Owner);
		}

		private void SetOwnerAndNotifyToOwner(Item item, ItemTree owner) {
			item.SetOwner(owner);
			NotifyToOwner();
		}

		public void RemoveAt(int index) {
			Item item = children[index];
			Remove(item);
		}

		public Item this[int index] {
			get {
				return children[index];
			}
			// Replaces by removing and then re-adding. Removal lowers Count, so the old last slot
			// is now past the end. With 3 children, setting [2] removes it, the last index becomes
			// 1, and value is appended, which puts it back at position 2.
			set {
				RemoveAt(index);
				if (GetLastIndex() < index) {
					Add(value);
				} else {
					Insert(index, value);
				}
			}
		}
		private int GetLastIndex() {
			return Count - 1;
		}

		#endregion

		#region ICollection<Item> メンバ

		/// <summary>
		/// Does not detach item from a previous parent. ItemTree.DoMoveItem removes it from its old
		/// folder before calling Add.
		/// </summary>
		public void Add(Item item) {
			children.Add(item);
			item.SetParent(this);
			SetOwnerAndNotifyToOwner(item, Owner);
		}

		/// <summary>
		/// Detaches every child first, so none still points at this folder or the tree, then sends
		/// a single notification for the whole change.
		/// </summary>
		public void Clear() {
			ClearOwnerAndParentForList(children);
			children.Clear();
			NotifyToOwner();
		}
		private void ClearOwnerAndParentForList(List<Item> list) {
			foreach (Item item in list) {
				item.SetOwner(null);
				item.SetParent(null);
			}
		}

		public bool Contains(Item item) {
			return children.Contains(item);
		}

		public void CopyTo(Item[] array, int arrayIndex) {
			children.CopyTo(array, arrayIndex);
		}

		public int Count {
			get { return children.Count; }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		/// <summary>
		/// The item loses its Parent and Owner, and its subtree leaves the tree. The notification
		/// goes out through this folder's owner, not the item's.
		/// </summary>
		public bool Remove(Item item) {
			bool result = children.Remove(item);
			item.SetParent(null);
			SetOwnerAndNotifyToOwner(item, null);
			return result;
		}

		#endregion



		#region List のメソッド

		public Item Find(Predicate<Item> match) {
			return children.Find(match);
		}

		public void ForEach(Action<Item> action) {
			children.ForEach(action);
		}

		/// <summary>
		/// Collects the folder's direct matches first and then, when recursive, each subfolder's
		/// results in child order. For [A, F(x, y), B] with everything matching, this gives A, B,
		/// x, y, not the file order A, x, y, B.
		/// </summary>
		public static List<Item> FindAll(Folder folder, Predicate<Item> match,
			bool recursive) {
			if (folder == null) {
				throw new ArgumentNullException("folder");
			}
			if (match == null) {
				throw new ArgumentNullException("match");
			}

			List<Item> results = new List<Item>();
			foreach (Item item in folder) {
				if (match(item) == true) {
					results.Add(item);
				}
			}
			if (recursive == true) {
				foreach (Item item in folder) {
					if (item is Folder == true) {
						results.AddRange(FindAll((Folder)item, match, recursive));
					}
				}
			}
			return results;
		}

		#endregion



		#region IListUtility のメソッド

		/// <summary>
		/// Passes the backing list and the indices to IListUtility, then sends one notification for
		/// the whole batch.
		/// </summary>
		public void MoveUpItems(params int[] indices) {
			IListUtility.MoveUpItems(children, indices);
			NotifyToOwner();
		}

		public void MoveDownItems(params int[] indices) {
			IListUtility.MoveDownItems(children, indices);
			NotifyToOwner();
		}

		#endregion


		/// <summary>
		/// Returns a new List holding the same Item references, so a caller can change that list
		/// without changing this folder's children.
		/// </summary>
		public List<Item> GetItemList() {
			return children.GetRange(0, children.Count);
		}

		#region ICloneable メンバ

		/// <summary>
		/// Copies this folder's properties, then clones each child and adds it, so the copy is a
		/// full subtree whose Parent links point into the copy. The copy has no Owner until it is
		/// attached.
		/// </summary>
		public override object Clone() {
			Folder clone = new Folder();
			clone.SetProperties(Name, URLFirst, URLLast, Lock, Encode, ShortCut, Icon);

			foreach (Item ThisItem in children) {
				Item CopyItem = (Item)ThisItem.Clone();
				clone.Add(CopyItem);
			}

			return clone;
		}

		#endregion



		/// <summary>
		/// Name that ItemTree and IniFileReader give the top folder. IniFileWriter writes only the
		/// root's contents, never the root itself.
		/// </summary>
		public const string RootName = "Root";
	}
}
