/*
 * ItemTree owns the root Folder and a list of IObserver objects that are told about changes. Items
 * call Update through NotifyToOwner, and Update forwards to the observers only while no
 * BeginUpdate is pending. LoadFromFile replaces the root with a tree read by IniFileReader, and
 * SaveToFile writes the current root with IniFileWriter. MoveItem moves an item between folders
 * after checking that the move keeps the structure a tree.
 */
using System;
using System.Collections.Generic;

namespace SearchEngineListEditorLibrary {
	public class ItemTree {
		public Folder Root {
			get { return root; }
		}
		private Folder root;

		private List<IObserver> observers = new List<IObserver>();

		public ItemTree() {
			Folder folder = new Folder();
			folder.Name = Folder.RootName;

			SetRoot(folder);
		}
		private void SetRoot(Folder root) {
			this.root = root;
			// A freshly loaded tree has no owner, so every node is given this tree here, before
			// observers are told.
			SetOwnerRecursive(root);
		}
		private void SetOwnerRecursive(Folder folder) {
			folder.SetOwner(this);
			foreach (Item item in folder) {
				if (item is Folder) {
					SetOwnerRecursive(item as Folder);
				} else {
					item.SetOwner(this);
				}
			}
		}

		public void AddObserver(IObserver observer) {
			observers.Add(observer);
		}
		public void DeleteObserver(IObserver observer) {
			observers.Remove(observer);
		}

		public void LoadFromFile(string fileName) {
			IniFileReader reader = new IniFileReader();
			Folder folder = reader.LoadFromFile(fileName);
			SetRoot(folder);
			// Observers are notified directly here, even while a BeginUpdate is pending.
			NotifyObservers(folder);
		}

		public void SaveToFile(string fileName) {
			IniFileWriter writer = new IniFileWriter();
			writer.SaveToFile(fileName, Root);
		}


		/// <summary>
		/// Nesting depth of BeginUpdate calls; notifications are held back while it is above zero.
		/// </summary>
		private int updateWaitCount;
		public void BeginUpdate() {
			updateWaitCount++;
		}
		/// <summary>
		/// After two BeginUpdate calls, the first EndUpdate leaves the count at 1 and sends
		/// nothing. The second brings it to 0 and sends one update carrying the root.
		/// </summary>
		public void EndUpdate() {
			updateWaitCount--;
			if (updateWaitCount < 0) {
				string msg = "BeginUpdate() called less than EndUpdate() called.";
				throw new InvalidOperationException(msg);
			}
			Update(root);
		}

		internal void Update(Item item) {
			if (CanNotifyObservers()) {
				NotifyObservers(item);
			}
		}
		private void NotifyObservers(Item item) {
			foreach (IObserver observer in observers) {
				observer.Update(item);
			}
		}
		private bool CanNotifyObservers() {
			return updateWaitCount == 0;
		}

		/// <summary>
		/// Throws for a null item or destination, a move onto itself, a move into the folder it is
		/// already in, or a move of a folder into one of its own descendants.
		/// </summary>
		public static void MoveItem(Item item, Folder destination) {
			if (item == null) {
				throw new ArgumentNullException("item");
			}
			if (destination == null) {
				throw new ArgumentNullException("destination");
			}
			if (item == destination) {
				throw new ArgumentException("item == destination");
			}
			if (item.Parent == destination) {
				throw new ArgumentException("item.Parent == destination");
			}
			if (item is Folder && destination.IsAncester(item as Folder)) {
				throw new ArgumentException("item is an ancester of destination.");
			}

			DoMoveItem(item, destination);
		}
		/// <summary>
		/// Removing first clears the item's old Parent and Owner; Add then sets both for the new
		/// location.
		/// </summary>
		private static void DoMoveItem(Item item, Folder destination) {
			if (item.Parent != null) {
				item.Parent.Remove(item);
			}
			destination.Add(item);
		}
	}
}
