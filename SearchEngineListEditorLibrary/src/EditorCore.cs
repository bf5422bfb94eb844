/*
 * Binds an ItemTree model to a Windows Forms folder tree, an item list and a status label. The
 * tree shows only folders, the list shows the children of the folder selected in the tree, and
 * both are rebuilt from the model. Construction order matters: the status timer comes first, then
 * the saved options, then the model, which reopens the last used file if it is still valid.
 * Editing commands act on the tree's selected folder and the list's selected items. Update is the
 * observer callback registered with the model; it rebuilds the tree and restores expansion,
 * selection and focus by matching the Item references kept in node and list-item Tags. File
 * commands load and save the model as ini files and remember the last path in Options, which the
 * finalizer writes out, while status messages clear themselves after five seconds.
 */
namespace SearchEngineListEditorLibrary
{ 
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Valvotor.Windows.Forms;

    public class EditorCore : IObserver
    {
        /// <summary>
        /// The three controls are supplied by the constructor and never replaced; every view update
        /// writes straight into them.
        /// </summary>
        private TreeView FolderView { get; set; }

        private ListView CurrentItems { get; set; }

        private ToolStripStatusLabel StatusInformation { get; set; }

        /// <summary>
        /// FileDialog.Filter takes description|pattern pairs; this is a single pair that limits
        /// both dialogs to .ini files.
        /// </summary>
        private const string iniFileExtensionFilter = "iniファイル (*.ini)|*.ini";

        /// <summary>
        /// One shared timer: ShowStatusMessage restarts it and its Tick clears the label, so only
        /// the countdown of the latest message counts.
        /// </summary>
        private Timer statusMessageRemoveCounter;

        private Options options;
        private ItemTree model;

        /// <summary>
        /// Set by CopyItems just before DoCopyItems reads it; the field carries the selection into
        /// a callback that accepts only a Folder.
        /// </summary>
        private List<Item> copyTargets;

        public EditorCore(TreeView folderTree, ListView currentItems, ToolStripStatusLabel statusInformation)
        {
            FolderView = folderTree;
            CurrentItems = currentItems;
            StatusInformation = statusInformation;

            Initialize();
        }

        /// <summary>
        /// Finalization writes the options, including the last used file path, back to the options
        /// file; no other member of this class saves them.
        /// </summary>
        ~EditorCore()
        {
            Options.SaveToFile(Options.OptionsFileName, options);
        }

        /// <summary>
        /// Order matters: the timer must exist before the model, because reopening the last file
        /// shows a status message, and options must be loaded before the model, because
        /// LoadMostRecentUsedFile reads the remembered path from them.
        /// </summary>
        private void Initialize()
        {
            InitializeStatusMessageRemoveCounter();
            InitializeOptions();
            InitializeModel();
        }

        private void InitializeStatusMessageRemoveCounter()
        {
            statusMessageRemoveCounter = new Timer();
            statusMessageRemoveCounter.Enabled = false;
            statusMessageRemoveCounter.Interval = 5000; // 5Sec
            statusMessageRemoveCounter.Tick += new EventHandler(statusMessageRemoveCounter_Tick);
        }

        /// <summary>
        /// Clears the label and then stops the timer, so each message is cleared once rather than
        /// on every interval.
        /// </summary>
        private void statusMessageRemoveCounter_Tick(object sender, EventArgs e)
        {
            StatusInformation.Text = string.Empty;
            statusMessageRemoveCounter.Stop();
        }

        /// <summary>
        /// A missing or invalid remembered file is forgotten and an empty tree is built from the
        /// fresh model, so the views are populated either way.
        /// </summary>
        private void LoadMostRecentUsedFile()
        { 
            if (File.Exists(options.MostRecentUsedFile) && SearchEngineIniFile.IsValidSearchIniFile(options.MostRecentUsedFile))
            {
                DoOpenFile(options.MostRecentUsedFile);
            }
            else
            { 
                // Clearing the path also makes OverWriteSaveFile fall back to the save dialog.
                options.MostRecentUsedFile = string.Empty;
                CreateFolderTree();
            }
        }

        private void InitializeModel()
        {
            // The observer is registered on the fresh model before LoadMostRecentUsedFile runs, so
            // it is in place before any file is loaded.
            model = new ItemTree();
            model.AddObserver(this);
            LoadMostRecentUsedFile();
        }

        private void InitializeOptions()
        {
            // A missing options file yields defaults, with an empty last used path.
            if (File.Exists(Options.OptionsFileName))
            {
                options = Options.LoadFromFile(Options.OptionsFileName);
            }
            else
            { 
                options = new Options();
            }
        }

        /// <summary>
        /// Tree nodes are built only from the root and from Folder items, so the cast holds for
        /// them; a null node, or a node without a Tag, is rejected before the cast.
        /// </summary>
        private Folder GetFolder(TreeNode node)
        {
            if (node == null)
            { 
                throw new ArgumentNullException();
            }
            if (node.Tag == null)
            { 
                throw new ArgumentException("node.Tag == null");
            }
            return (Folder)node.Tag;
        }

        /// <summary>
        /// Returns null rather than throwing when nothing is selected in the tree, and callers
        /// treat that as nothing to do.
        /// </summary>
        private Folder GetCurrentFolder()
        {
            if (FolderView.SelectedNode == null)
            {
                return null;
            }
            return GetFolder(FolderView.SelectedNode);
        }

        /// <summary>
        /// Runs the action only when a tree folder is selected; otherwise the command is silently
        /// ignored.
        /// </summary>
        private void NullCheckForCurrentFolderAndDo(Action<Folder> action)
        {
            Folder currentFolder = GetCurrentFolder();
            if (currentFolder != null)
            {
                action.Invoke(currentFolder);
            }
        }

        /// <summary>
        /// New items go into the folder selected in the tree, whatever is selected in the list.
        /// </summary>
        public void NewSearchEngine()
        {
            NullCheckForCurrentFolderAndDo(DoNewSearchEngine);
        }

        public void NewFolder()
        {
            NullCheckForCurrentFolderAndDo(DoNewFolder);
        }

        public void NewGroup()
        {
            NullCheckForCurrentFolderAndDo(DoNewGroup);
        }

        public void NewBar()
        {
            NullCheckForCurrentFolderAndDo(DoNewBar);
        }

        private void DoNewSearchEngine(Folder currentFolder)
        {
            currentFolder.NewSearchEngine();
        }

        private void DoNewFolder(Folder currentFolder)
        {
            currentFolder.NewFolder();
        }

        private void DoNewGroup(Folder currentFolder)
        {
            currentFolder.NewGroup();
        }

        private void DoNewBar(Folder currentFolder)
        {
            currentFolder.NewBar();
        }

        /// <summary>
        /// Matches the signature of the folder's MoveUpItems and MoveDownItems, so one routine can
        /// drive both directions.
        /// </summary>
        private delegate void MoveItems(params int[] indices);
        private void DoMoveItems(MoveItems moveItems)
        {
            // With nothing selected there is nothing to move.
            if (CurrentItems.SelectedItems.Count <= 0)
            {
                return;
            }

            // BeginUpdate and EndUpdate suppress repainting while the list may be rebuilt and
            // reselected.
            CurrentItems.BeginUpdate();

            // Items are captured by reference before the move because the indices change with it;
            // SelectItems later finds them by Tag wherever they end up.
            List<Item> targetItems = GetItemsFromListViewItems(CurrentItems.SelectedItems);

            int[] indices = GetSelectedIndices();
            moveItems(indices);

            SelectItems(targetItems);

            CurrentItems.EndUpdate();
        }

        public void MoveUpSelectedItems()
        {
            DoMoveItems(MoveUpItems);
        }

        private void MoveUpItems(params int[] indices)
        {
            GetCurrentFolder().MoveUpItems(indices);
        }

        /// <summary>
        /// Only sets Selected on matches; items that are not found are skipped, and existing
        /// selections are not cleared.
        /// </summary>
        private void SelectItems(List<Item> targetItems)
        {
            foreach (Item item in targetItems)
            {
                ListViewItem findedItem = FindListViewItem(item);
                if (findedItem != null)
                {
                    findedItem.Selected = true;
                }
            }
        }

        /// <summary>
        /// Linear search that compares Tag by reference; it returns the first match, or null.
        /// </summary>
        private ListViewItem FindListViewItem(Item item)
        {
            foreach (ListViewItem listViewItem in CurrentItems.Items)
            {
                if (listViewItem.Tag == item)
                {
                    return listViewItem;
                }
            }
            return null;
        }

        private List<Item> GetItemsFromListViewItems(System.Collections.IEnumerable listViewItems)
        {
            List<Item> result = new List<Item>();
            foreach (ListViewItem listViewItem in listViewItems)
            {
                result.Add((Item)listViewItem.Tag);
            }
            return result;
        }

        public void MoveDownSelectedItems()
        {
            DoMoveItems(MoveDownItems);
        }

        private void MoveDownItems(params int[] indices)
        {
            GetCurrentFolder().MoveDownItems(indices);
        }

        public void Exit()
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Replaces the tree, then refreshes the list from whichever node the new tree reports as
        /// selected.
        /// </summary>
        private void UpdateFolderView(TreeNode topNode)
        {
            DoUpdateFolderTree(topNode);
            UpdateCurrentItems();
        }

        private void DoUpdateFolderTree(TreeNode topNode)
        {
            FolderView.BeginUpdate();
            // Clearing drops every node, and with them the previous selection and expansion, which
            // Update backs up before this call and restores after it.
            FolderView.Nodes.Clear();
            FolderView.Nodes.Add(topNode);
            FolderView.EndUpdate();
        }

        private void CreateFolderTree()
        {
            TreeNode topNode = DoCreateFolderView();
            UpdateFolderView(topNode);
        }

        private TreeNode DoCreateFolderView()
        {
            TreeNode result = CreateTreeNode(model.Root);
            CreateChildrenAndAddToCurrent(model.Root, result);
            return result;
        }

        /// <summary>
        /// Only Folder children become nodes, with one level of recursion per nesting level; other
        /// items appear only in the list view.
        /// </summary>
        private void CreateChildrenAndAddToCurrent(Folder folder, TreeNode current)
        {
            foreach (Item item in folder)
            {
                if (item is Folder)
                {
                    TreeNode child = CreateTreeNode(item);
                    current.Nodes.Add(child);
                    CreateChildrenAndAddToCurrent((Folder)item, child);
                }
            }
        }

        private TreeNode CreateTreeNode(Item item)
        {
            // Each node carries its Item in Tag; every lookup and state restore compares Tags by
            // reference.
            TreeNode node = new TreeNode(item.Name);
            node.Tag = item;

            SetIcons(node);

            return node;
        }

        /// <summary>
        /// Every node gets image 1, the same index the list view uses for folders.
        /// </summary>
        private void SetIcons(TreeNode node)
        {
            node.ImageIndex = 1;
            node.SelectedImageIndex = 1;
        }

        /// <summary>
        /// With no folder selected, the list is emptied rather than left showing a stale folder.
        /// </summary>
        private void UpdateCurrentItems()
        {
            Folder currentFolder = GetCurrentFolder();
            if (currentFolder == null)
            {
                CurrentItems.Items.Clear();
                return;
            }
            DoUpdateCurrentItems(currentFolder);
        }

        private void DoUpdateCurrentItems(Folder currentFolder)
        { 
            CurrentItems.BeginUpdate();
            CurrentItems.Items.Clear();
            foreach (Item item in currentFolder)
            {
                ListViewItem listViewItem = CreateListViewItem(item);
                CurrentItems.Items.Add(listViewItem);
            }
            CurrentItems.EndUpdate();
        }

        private ListViewItem CreateListViewItem(Item item)
        {
            ListViewItem result = new ListViewItem(item.Name);
            result.Tag = item;
            SetIcons(result, item);
            return result;
        }

        /// <summary>
        /// Image indices are 7 for a search engine, 1 for a folder and 8 for a group; anything else
        /// gets -1, which shows no image.
        /// </summary>
        private void SetIcons(ListViewItem listViewItem, Item item)
        {
            if (item is SearchEngine)
            {
                listViewItem.ImageIndex = 7;
            }
            else if (item is Folder)
            {
                listViewItem.ImageIndex = 1;
            }
            else if (item is Group)
            {
                listViewItem.ImageIndex = 8;
            }
            else
            { 
                listViewItem.ImageIndex = -1;
            }
        }

        public static OpenFileDialog CreateOpenFileDialog()
        {
            OpenFileDialog result = new OpenFileDialog();
            SetFileDialogWithIniFileMode(result);
            return result;
        }

        public static SaveFileDialog CreateSaveFileDialog()
        {
            SaveFileDialog result = new SaveFileDialog();
            SetFileDialogWithIniFileMode(result);
            return result;
        }

        private static void SetFileDialogWithIniFileMode(FileDialog dialog)
        {
            dialog.Filter = iniFileExtensionFilter;
            dialog.DefaultExt = "ini";
        }

        private void ShowStatusMessage(string message)
        {
            StatusInformation.Text = message;
            ReStartStatusMessageRemoveCounter();
        }

        /// <summary>
        /// Stopping before starting resets the countdown, so a message shown 4 seconds after the
        /// previous one still stays the full 5 seconds.
        /// </summary>
        private void ReStartStatusMessageRemoveCounter()
        {
            statusMessageRemoveCounter.Stop();
            statusMessageRemoveCounter.Start();
        }

        public void OpenFile()
        {
            OpenFileDialog dialog = CreateOpenFileDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ValidCheckAndDoOpenFile(dialog.FileName);
            }
        }

        /// <summary>
        /// An invalid file only shows a message box; the model and the remembered path stay
        /// unchanged.
        /// </summary>
        public void ValidCheckAndDoOpenFile(string fileName)
        {
            if (SearchEngineIniFile.IsValidSearchIniFile(fileName))
            {
                DoOpenFile(fileName);
            }
            else
            { 
                MessageBox.Show(fileName + "は無効なファイルです。");
            }
        }

        /// <summary>
        /// The path is remembered only after LoadFromFile returns, so a load that throws leaves the
        /// previous path in options. Expanding the nodes and selecting the top node act on the tree
        /// as it stands after loading.
        /// </summary>
        public void DoOpenFile(string fileName)
        {
            model.LoadFromFile(fileName);
            options.MostRecentUsedFile = fileName;
            FolderView.ExpandAll();
            FolderView.SelectedNode = FolderView.TopNode;
            ShowStatusMessage(fileName + "を開きました");
        }

        /// <summary>
        /// When no file is remembered, or the remembered file no longer exists on disk, saving
        /// falls back to the save dialog instead of overwriting.
        /// </summary>
        public void OverWriteSaveFile()
        {
            if (File.Exists(options.MostRecentUsedFile))
            {
                DoSaveFile(options.MostRecentUsedFile);
            }
            else
            { 
                SaveFile();
            }
        }

        public void SaveFile()
        {
            SaveFileDialog dialog = CreateSaveFileDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DoSaveFile(dialog.FileName);
            }
        }

        /// <summary>
        /// As in DoOpenFile, the new path becomes the overwrite target only after the save returns.
        /// </summary>
        public void DoSaveFile(string fileName)
        {
            model.SaveToFile(fileName);
            options.MostRecentUsedFile = fileName;
            ShowStatusMessage(fileName + "に保存しました");
        }

        public List<Item> GetSelectedItems()
        {
            List<Item> items = new List<Item>();
            foreach (ListViewItem listViewItem in CurrentItems.SelectedItems)
            {
                items.Add((Item)listViewItem.Tag);
            }
            return items;
        }

        /// <summary>
        /// Copies are made at once into the folder selected in the tree, not held for a later
        /// paste; the selection is read first because the callback receives only the folder.
        /// </summary>
        public void CopyItems()
        {
            copyTargets = GetSelectedItems();
            NullCheckForCurrentFolderAndDo(DoCopyItems);
        }

        private void DoCopyItems(Folder currentFolder)
        { 
            // Clones are appended in selection order; with nothing selected, nothing is added.
            foreach (Item item in copyTargets)
            {
                Item newItem = (Item)item.Clone();
                currentFolder.Add(newItem);
            }
        }

        /// <summary>
        /// Needs exactly one selected list item. Bar items are not editable, and CreateEditForm
        /// throws for any kind other than a search engine, a folder or a group.
        /// </summary>
        public void EditItem()
        {
            if (HasSelectedOnlyOneItem())
            {
                Item selectedItem = GetSelectedItem();
                if (IsEditableItem(selectedItem))
                {
                    DoEditItem(selectedItem);
                }
            }
        }

        private bool HasSelectedOnlyOneItem()
        {
            return CurrentItems.SelectedItems.Count == 1;
        }

        /// <summary>
        /// Returns null unless exactly one item is selected, the same test as
        /// HasSelectedOnlyOneItem.
        /// </summary>
        private Item GetSelectedItem()
        {
            if (CurrentItems.SelectedItems.Count == 1)
            {
                return (Item)CurrentItems.SelectedItems[0].Tag;
            }
            else
            { 
                return null;
            }
        }

        private bool IsEditableItem(Item selectedItem)
        {
            return !(selectedItem is Bar);
        }

        public void DoEditItem(Item item)
        {
            // ShowDialog blocks until the form closes, and the using block disposes the form
            // afterward.
            using (EditForm form = CreateEditForm(item))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 編集フォームを生成します
        /// </summary>
        /// <param name="item">編集対象</param>
        /// <returns>生成されたフォーム</returns>
        public static EditForm CreateEditForm(Item item)
        { 
            EditForm form = new EditForm(item);
            if (item is SearchEngine)
            {
                form.SetSearchEngineEditMode();
            }
            else if (item is Folder)
            {
                form.SetFolderEditMode();
            }
            else if (item is Group)
            {
                form.SetGroupEditMode();
            }
            else
            {
                throw new ArgumentException();
            }
            return form;
        }

        public bool HasSelectedItem()
        {
            return 0 < CurrentItems.SelectedItems.Count;
        }

        public void RemoveSelectedItems()
        { 
            // The indices are stored in a field because the callback receives only the folder.
            removeTargetsIndices = GetSelectedIndices();
            NullCheckForCurrentFolderAndDo(DoRemoveSelectedItmes);
        }

        private void DoRemoveSelectedItmes(Folder currentFolder)
        {
            // Removal runs from the last index down. For selected indices [1, 3], removing 3 first
            // keeps 1 pointing at the same item, whereas removing 1 first would shift the second
            // target to what was index 4.
            for (int i = removeTargetsIndices.Length - 1; 0 <= i; i--)
            {
                currentFolder.RemoveAt(removeTargetsIndices[i]);
            }
        }

        private int[] removeTargetsIndices;
        /// <summary>
        /// Copies the selection into an array, so later changes to the list view do not alter it.
        /// </summary>
        private int[] GetSelectedIndices()
        {
            int[] result = new int[CurrentItems.SelectedIndices.Count];
            CurrentItems.SelectedIndices.CopyTo(result, 0);
            return result;
        }

        public void FolderTreeAfterSelect()
        {
            UpdateCurrentItems();
        }

        /// <summary>
        /// Searches only the top-level nodes, so after a rebuild only the root node can match.
        /// </summary>
        private TreeNode GetTreeNode(Folder folder)
        {
            foreach (TreeNode node in FolderView.Nodes)
            {
                if (node.Tag == folder)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Observer callback: the whole tree is rebuilt whatever item is passed. View state is
        /// captured before the rebuild and restored after it, because the rebuild replaces every
        /// node.
        /// </summary>
        public void Update(Item item)
        {
            ViewState beforeState = CreateBackupState(this);

            CreateFolderTree();

            RestoreBackupState(beforeState);
        }

        private ViewState CreateBackupState(EditorCore editorCore)
        { 
            // State is recorded as Item references, not as tree nodes or list items, since those
            // objects are discarded by the rebuild.
            ViewState result = new ViewState();
            BackupSelectedNodeState(result);
            BackupCollapsedNodesState(result);

            BackupFocusedListViewItemState(result);
            BackupSelectedListViewItemsState(result);

            return result;
        }

        private void BackupSelectedListViewItemsState(ViewState state)
        {
            state.SelectedListViewItemsAttachedItems = GetItemsFromListViewItems(CurrentItems.SelectedItems);
        }

        private void BackupFocusedListViewItemState(ViewState state)
        {
            if (CurrentItems.FocusedItem != null)
            {
                state.FocusedListViewItemAttachedItem = (Item)CurrentItems.FocusedItem.Tag;
            }
        }

        private bool IsCollapsed(TreeNode node)
        {
            return !node.IsExpanded;
        }

        private void BackupCollapsedNodesState(ViewState state)
        {
            // IsCollapsed is passed as the predicate, and the nodes that come back are mapped to
            // their Items.
            TreeNode[] collapsedNodes = TreeNodeUtilities.FindAllRecursive(FolderView.Nodes, IsCollapsed);
            List<Item> collapsedNodesAttachedItems = new List<Item>();
            foreach (TreeNode node in collapsedNodes)
            {
                collapsedNodesAttachedItems.Add((Item)node.Tag);
            }
            state.CollapsedNodesAttachedItems = collapsedNodesAttachedItems;
        }

        private void BackupSelectedNodeState(ViewState state)
        {
            if (HasSelectedNode())
            {
                state.SelectedNodeAttachedItem = (Item)FolderView.SelectedNode.Tag;
            }
        }

        private bool HasSelectedNode()
        {
            return FolderView.SelectedNode != null; 
        }

        /// <summary>
        /// Expanding everything first and then collapsing only the recorded folders leaves any
        /// folder missing from the backup, such as a new one, expanded. The tree selection is
        /// restored before the list selection and focus, which look up items in whatever the list
        /// holds at that point.
        /// </summary>
        private void RestoreBackupState(ViewState state)
        {
            FolderView.ExpandAll();
            RestoreCollapsedNodes(state);
            RestoreSelectedNode(state);
            RestoreSelectedListViewItems(state);
            RestoreFocusedListViewItem(state);
        }

        private void RestoreSelectedListViewItems(ViewState state)
        {
            foreach (Item item in state.SelectedListViewItemsAttachedItems)
            {
                ListViewItem targetItem = FindListViewItem(item);
                if (targetItem != null)
                {
                    targetItem.Selected = true;
                }
            }
        }

        private void RestoreFocusedListViewItem(ViewState state)
        {
            if (state.FocusedListViewItemAttachedItem != null)
            {
                ListViewItem targetItem = FindListViewItem(state.FocusedListViewItemAttachedItem);
                if (targetItem != null)
                {
                    targetItem.Focused = true;
                }
            }
        }

        private void RestoreCollapsedNodes(ViewState state)
        {
            foreach (Item item in state.CollapsedNodesAttachedItems)
            {
                TreeNode targetNode = FindNodeFromItem(item);
                if (targetNode != null)
                {
                    targetNode.Collapse();
                }
            }
        }

        private void RestoreSelectedNode(ViewState state)
        {
            if (state.SelectedNodeAttachedItem != null)
            {
                TreeNode targetNode = FindNodeFromItem(state.SelectedNodeAttachedItem);
                if (targetNode != null)
                {
                    FolderView.SelectedNode = targetNode;
                }
            }
        }

        /// <summary>
        /// Holds the item that FindNodeFromItem is looking for, so the single-argument HasMatchItem
        /// predicate can compare against it.
        /// </summary>
        private Item findTargetItem;

        private bool HasMatchItem(TreeNode node)
        {
            return node.Tag == findTargetItem;
        }

        private TreeNode FindNodeFromItem(Item item)
        {
            findTargetItem = item;
            return TreeNodeUtilities.FindRecursive(FolderView.Nodes, HasMatchItem);
        }

        public void ShowShortCutList()
        {
            // Collects the items whose ShortCut is above zero; the loop below then groups them by
            // number.
            List<Item> allItems = Folder.FindAll(model.Root, HasShortCut, true);

            StringBuilder builder = new StringBuilder();
            // Each number from 1 to 26 maps to a letter from a to z and yields at least one line:
            // an unassigned line for no items, the name for one item, and one marked line per item
            // for several. Items numbered above 26 are collected but never listed.
            for (int i = 1; i <= 26; i++)
            {
                specialShortCut = i;
                List<Item> itemsFromSpecialShortCut = allItems.FindAll(HasSpecialShortCut);
                switch (itemsFromSpecialShortCut.Count)
                {
                    case 0:
                        AppendNoAssignedShortCutMessage(builder, i);
                        break;
                    case 1:
                        AppendValidAssignedShortCutMessage(builder, i, itemsFromSpecialShortCut[0]);
                        break;
                    default:
                        AppendOverLappedAssignedShortCutMessages(builder, i, itemsFromSpecialShortCut);
                        break;
                }
            }
            MessageBox.Show(builder.ToString());
        }

        private void AppendNoAssignedShortCutMessage(StringBuilder builder, int shortCut)
        {
            builder.Append(CreateMessage(shortCut, null, false));
        }

        private void AppendValidAssignedShortCutMessage(StringBuilder builder, int shortCut, Item item)
        {
            builder.Append(CreateMessage(shortCut, item, false));
        }

        private void AppendOverLappedAssignedShortCutMessages(StringBuilder builder, int shortCut, List<Item> overLappedItems)
        {
            foreach (Item item in overLappedItems)
            {
                builder.Append(CreateMessage(shortCut, item, true));
            }
        }

        /// <summary>
        /// Set by ShowShortCutList on each pass, so the List.FindAll predicate knows which number
        /// to match.
        /// </summary>
        private int specialShortCut;
        private bool HasSpecialShortCut(Item item)
        {
            return item.ShortCut == specialShortCut;
        }

        /// <summary>
        /// The overlap check comes first, so duplicate lines always carry the marker; item is null
        /// only in the unassigned case.
        /// </summary>
        private string CreateMessage(int shortCut, Item item, bool overLapped)
        {
            if (overLapped)
            {
                return DoCreateMessage(shortCut, "重複    " + item.Name);
            }
            else if (item == null)
            { 
                return DoCreateMessage(shortCut, "未割り当て");
            }
            else
            {
                return DoCreateMessage(shortCut, item.Name);
            }
        }

        /// <summary>
        /// Example: shortcut 3 with the message "Web" gives "c - Web" followed by a newline.
        /// </summary>
        private string DoCreateMessage(int shortCut, string message)
        {
            return ShortCutNumberToAlphabet(shortCut) + " - " + message + "\n";
        }

        private bool HasShortCut(Item item)
        {
            return 0 < item.ShortCut;
        }

        /// <summary>
        /// 'a' is 97, so this constant is 96, and 1 + 96 lands on 'a'.
        /// </summary>
        private const int codeBasicPoint = ((int)'a') - 1;

        /// <summary>
        /// ショートカット番号をアルファベットに変換します
        /// </summary>
        /// <param name="shortCut">ショートカット番号</param>
        /// <returns>アルファベット</returns>
        public static string ShortCutNumberToAlphabet(int shortCut)
        {        
            // No letter exists outside 1 to 26; the upper end is 26 + 96 = 122, which is 'z'.
            if (shortCut < 1 || 26 < shortCut)
            {
                throw new ArgumentOutOfRangeException();
            }
            return Convert.ToChar(shortCut + codeBasicPoint).ToString();
        }

        /// <summary>
        /// ショートカットのアルファベットを番号に変換します
        /// </summary>
        /// <param name="alphabet">アルファベット</param>
        /// <returns>ショートカット番号</returns>
        public static int AlphabetToShortCutNumber(string alphabet)
        {
            // Only single-character strings are accepted; an empty string is rejected here.
            if (alphabet.Length != 1)
            {
                throw new ArgumentException();
            }

            // Lowercase only: "c" gives 99 - 96 = 3, while uppercase "C" gives 67 - 96 = -29 and
            // is rejected below.
            int result = Convert.ToInt32(Convert.ToChar(alphabet)) - codeBasicPoint;
            if (result < 1 || 26 < result)
            { 
                throw new ArgumentException();
            }

            return result;
        }
    }
}
