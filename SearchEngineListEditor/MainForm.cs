/*
 * Main window whose handlers hand every menu command and tree or list event to one EditorCore,
 * built over the folder tree, item list and status label. Only drag and drop has logic of its own
 * here. Dragging list items puts the current selection on the drag data. Dropping over a tree node
 * moves each dragged item into the Folder held in that node's Tag, through ItemTree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SearchEngineListEditorLibrary;

namespace SearchEngineListEditor {
    public partial class MainForm : Form {

        #region Fields
        /// <summary>
        /// Every handler delegates to this single instance, so it has to exist before any control
        /// event can fire.
        /// </summary>
        private EditorCore editorCore;
        #endregion

        #region Constructors
        public MainForm() {
            InitializeComponent();

            // InitializeComponent must run first, because the tree view, list view and status
            // label passed here are still null until it has created them.
            editorCore = new EditorCore(treeViewFolder, listViewItems, toolStripStatusLabelInformation);
        }
        #endregion

        #region Eventhandlers and related methods
        private void toolStripMenuItemOpen_Click(object sender, EventArgs e) {
            editorCore.OpenFile();
        }

        private void toolStripMenuItemSave_Click(object sender, EventArgs e) {
            editorCore.OverWriteSaveFile();
        }

        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e) {
            editorCore.SaveFile();
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e) {
            editorCore.Exit();
        }

        private void toolStripMenuItemNewSearchEngine_Click(object sender, EventArgs e) {
            editorCore.NewSearchEngine();
        }

        private void toolStripMenuItemNewFolder_Click(object sender, EventArgs e) {
            editorCore.NewFolder();
        }

        private void toolStripMenuItemNewGroup_Click(object sender, EventArgs e) {
            editorCore.NewGroup();
        }

        private void toolStripMenuItemNewBar_Click(object sender, EventArgs e) {
            editorCore.NewBar();
        }

        private void toolStripMenuItemEdit_Click(object sender, EventArgs e) {
            editorCore.EditItem();
        }

        private void toolStripMenuItemCopy_Click(object sender, EventArgs e) {
            editorCore.CopyItems();
        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e) {
            editorCore.RemoveSelectedItems();
        }

        private void toolStripMenuItemMoveUp_Click(object sender, EventArgs e) {
            editorCore.MoveUpSelectedItems();
        }

        private void toolStripMenuItemMoveDown_Click(object sender, EventArgs e) {
            editorCore.MoveDownSelectedItems();
        }

        private void toolStripMenuItemShortCutList_Click(object sender, EventArgs e) {
            editorCore.ShowShortCutList();
        }

        private void treeViewFolder_AfterSelect(object sender, TreeViewEventArgs e) {
            editorCore.FolderTreeAfterSelect();
        }

        /// <summary>
        /// Double-click and the Edit menu item both call EditItem, so they always behave the same.
        /// </summary>
        private void listViewItems_DoubleClick(object sender, EventArgs e) {
            editorCore.EditItem();
        }

        private void listViewItems_ItemDrag(object sender, ItemDragEventArgs e) {
            // DragDrop reads the payload back by the format List<Item>. The object passed here
            // must be of that type, or the drop finds null items and ignores it.
            listViewItems.DoDragDrop(editorCore.GetSelectedItems(), DragDropEffects.Move);
        }

        private void treeViewFolder_DragEnter(object sender, DragEventArgs e) {
            // Any drag entering the tree is offered as a move, whatever it carries; the payload is
            // checked only when it is dropped.
            e.Effect = DragDropEffects.Move;
        }

        private void treeViewFolder_DragDrop(object sender, DragEventArgs e) {
            Folder destination = GetDropTargetFolder(e);
            List<Item> items = (List<Item>)e.Data.GetData(typeof(List<Item>));
            // A drop on empty space gives no folder, and data of another format gives null items;
            // either way nothing is moved.
            if (destination != null && items != null) {
                MoveItems(items, destination);
            }
        }

        private Folder GetDropTargetFolder(DragEventArgs e) {
            // The drag event carries screen coordinates, so they are turned into tree client
            // coordinates before the hit test.
            Point point = treeViewFolder.PointToClient(new Point(e.X, e.Y));
            TreeNode node = treeViewFolder.GetNodeAt(point);
            if (node == null) {
                return null;
            }
            // This cast relies on every tree node carrying its Folder in Tag.
            return (Folder)node.Tag;
        }

        /// <summary>
        /// A move that ItemTree rejects (into itself, its own parent or its descendant) is skipped
        /// and leaves that item where it was.
        /// </summary>
        private void MoveItems(List<Item> items, Folder destination) {
            // Items move one at a time in drag order, so a rejected item does not stop the rest.
            // For example, if A and B are dropped and A lands in its own descendant, A stays put
            // and B still moves.
            foreach (Item item in items) {
                try {
                    ItemTree.MoveItem(item, destination);
                } catch (ArgumentException) {
                }
            }
        }
        #endregion
    }
}
