/*
 * Plain holder of Item references. The two lists start out empty rather than null, and the two
 * single items start out null.
 */
using System.Collections.Generic;

namespace SearchEngineListEditorLibrary {
	class ViewState {
		public Item SelectedNodeAttachedItem {
			get;
			set;
		}
		public List<Item> CollapsedNodesAttachedItems {
			get { return collapsedNodesAttachedItems; }
			set { collapsedNodesAttachedItems = value; }
		}
		public List<Item> SelectedListViewItemsAttachedItems {
			get { return selectedListViewItemsAttachedItems; }
			set { selectedListViewItemsAttachedItems = value; }
		}
		public Item FocusedListViewItemAttachedItem {
			get;
			set;
		}

		private List<Item> collapsedNodesAttachedItems = new List<Item>();
		private List<Item> selectedListViewItemsAttachedItems = new List<Item>();
	}
}
