/*
 * Item is the base node of the tree: seven editable properties plus links to its parent Folder and
 * to the ItemTree that owns it. Each property setter, and SetProperties as a batch, calls
 * NotifyToOwner, which passes the item to ItemTree.Update when an owner is set. Owner and Parent
 * change only through internal methods used by Folder and ItemTree. Items with no owner, such as
 * raw file entries and fresh clones, change without notifying anyone.
 */
using System;
using System.Collections.Generic;

namespace SearchEngineListEditorLibrary {
	public class Item : ICloneable {
		private bool _lock;
		private int encode;
		private int shortCut;
		private int icon;

		/// <summary>
		/// Null until the item is attached to a tree; while it is null, changes notify no one.
		/// </summary>
		private ItemTree owner;
		private Folder parent;

		private string name = "NoName";
		private string urlFirst = string.Empty;
		private string urlLast = string.Empty;

		public Item() {
		}

        public string Name {
            get {
				return name;
			}
            set {
				name = value;
				NotifyToOwner();
			}
        }
		public string URLFirst {
			get {
				return urlFirst;
			}
			set {
				urlFirst = value;
				NotifyToOwner();
			}
		}
		public string URLLast {
			get {
				return urlLast;
			}
			set {
				urlLast = value;
				NotifyToOwner();
			}
		}

		public bool Lock {
			get {
				return _lock;
			}
			set {
				_lock = value;
				NotifyToOwner();
			}
		}
		public int Encode {
			get {
				return encode;
			}
			set {
				encode = value;
				NotifyToOwner();
			}
		}
		public int ShortCut {
			get {
				return shortCut;
			}
			set {
				shortCut = value;
				NotifyToOwner();
			}
		}
		public int Icon {
			get {
				return icon;
			}
			set {
				icon = value;
				NotifyToOwner();
			}
		}

		public ItemTree Owner {
			get { return owner; }
		}
		internal virtual void SetOwner(ItemTree owner) {
			this.owner = owner;
		}

		public Folder Parent {
			get { return parent; }
		}
        internal void SetParent(Folder parent) {
			this.parent = parent;
		}

		/// <summary>
		/// Assigns all seven values and then notifies once, instead of once per property as the
		/// setters would.
		/// </summary>
		public void SetProperties(string name, string urlFirst, string urlLast,
			bool _lock, int encode, int shortCut, int icon) {
			DoSetProperties(name, urlFirst, urlLast,
				 _lock, encode, shortCut, icon);

			NotifyToOwner();
		}
		private void DoSetProperties(string name, string urlFirst, string urlLast,
			bool _lock, int encode, int shortCut, int icon) {
			this.name = name;
			this.urlFirst = urlFirst;
			this.urlLast = urlLast;

			this._lock = _lock;
			this.encode = encode;
			this.shortCut = shortCut;
			this.icon = icon;
		}

		protected void NotifyToOwner() {
			if (owner != null) {
				owner.Update(this);
			}
		}

		public virtual void CopyTo(Item destination) {
			destination.SetProperties(Name, URLFirst, URLLast,
				Lock, Encode, ShortCut, Icon);
		}

		/// <summary>
		/// A leaf item adds one plain Item copy of its properties. Folder overrides this to add its
		/// markers and children.
		/// </summary>
		public virtual void CreateAndAddRawItems(List<Item> rawItems) {
			Item item = new Item();
			CopyTo(item);
			rawItems.Add(item);
		}

		public override string ToString() {
			return Name;
		}




		/// <summary>
		/// Walks up the Parent chain and returns true if folder is any ancestor, not only the
		/// direct parent. An item with no parent returns false. ItemTree.MoveItem uses this to
		/// refuse moving a folder into its own subtree.
		/// </summary>
		public bool IsAncester(Folder folder) {
			if (Parent == null) { return false; }
			if (Parent == folder) { return true; }
			else {
				return Parent.IsAncester(folder);
			}
		}


		#region ICloneable メンバ

		/// <summary>
		/// The copy is a plain Item with the same properties and no Owner or Parent. Subclasses
		/// override this to keep their own type.
		/// </summary>
		public virtual object Clone() {
			Item clone = new Item();
			clone.SetProperties(Name, URLFirst, URLLast, Lock, Encode, ShortCut, Icon);
			return clone;
		}

		#endregion
	}
}
