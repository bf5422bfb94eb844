/*
 * Drives the editor's main window in-process through its menu items, tree view, list view and
 * status bar, and checks the resulting item tree, files and view state. Each test gets a fresh
 * temporary folder holding the sample list from ModelTests and starts with no options file, so
 * Start alone decides whether the window reopens a remembered file. Helpers find controls by their
 * designer names and reach the private editor core by reflection. AnswerDialog answers modal
 * dialogs from a UI-thread timer while the modal call blocks. The last test runs the program as a
 * separate mono process and closes its window through X11.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using SearchEngineListEditor;
using SearchEngineListEditorLibrary;

namespace Tests {
    /// <summary>
    /// Drives the real main window as the program builds it: menus, tree, list and status bar.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class MainFormTests {
        /// <summary>
        /// Per-test temporary folder; TearDown deletes it with everything written inside.
        /// </summary>
        private string dir;
        private string sample;
        /// <summary>
        /// Window of the current test; the helpers read controls from it, and TearDown hides it.
        /// </summary>
        private MainForm form;

        [SetUp]
        public void SetUp() {
            dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            sample = Path.Combine(dir, "sample.ini");
            // Writes the sample tree as an INI file that tests open, save over and reread.
            ModelTests.CreateSampleTree().SaveToFile(sample);
            // Forces a collection and waits for pending finalizers, so finalizers of objects left
            // from earlier tests have finished before the options file is removed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // With no options file the window has no remembered file, so Start(null) opens with an
            // empty root; File.Delete does not throw when the file is absent.
            File.Delete(Options.OptionsFileName);
        }

        [TearDown]
        public void TearDown() {
            if (form != null) {
                // Only hides the window; it is not disposed here.
                form.Hide();
            }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes the options file before constructing the window, because the window reads the
        /// remembered file while starting, as the first test checks.
        /// </summary>
        private MainForm Start(string rememberedFile) {
            if (rememberedFile != null) {
                Options.SaveToFile(Options.OptionsFileName, new Options { MostRecentUsedFile = rememberedFile });
            }
            form = new MainForm();
            form.Show();
            return form;
        }

        private TreeView Tree {
            // Searches all nested controls by name; indexing [0] throws if the control is missing.
            get { return (TreeView)form.Controls.Find("treeViewFolder", true)[0]; }
        }

        private ListView List {
            get { return (ListView)form.Controls.Find("listViewItems", true)[0]; }
        }

        private EditorCore Core {
            // Reads MainForm's private editorCore field by reflection, so tests can open and save
            // files without going through the file dialogs.
            get { return (EditorCore)typeof(MainForm).GetField("editorCore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
        }

        private string Status {
            // Text of the first status bar item, where opening and saving report the file path.
            get { return ((StatusStrip)form.Controls.Find("statusStripMain", true)[0]).Items[0].Text; }
        }

        /// <summary>
        /// Clicks every item with this name among the drop-down items of the top-level menus;
        /// nested submenus are not searched, and an unknown name clicks nothing without failing.
        /// Every top-level menu item must be a ToolStripMenuItem for the cast in the loop.
        /// </summary>
        private void Click(string menuItemName) {
            foreach (ToolStripMenuItem menu in form.MainMenuStrip.Items) {
                foreach (ToolStripItem item in menu.DropDownItems) {
                    if (item.Name == menuItemName) {
                        item.PerformClick();
                    }
                }
            }
        }

        private string[] ListNames() {
            return List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private string[] SelectedNames() {
            // SelectedItems lists captions in item index order, not in the order they were
            // selected.
            return List.SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private void Select(params int[] indices) {
            // Clears first, so only the given indices end up selected; an index out of range
            // throws.
            List.SelectedItems.Clear();
            foreach (int index in indices) {
                List.Items[index].Selected = true;
            }
        }

        private TreeNode Node(string name) {
            // Returns the first node with this text anywhere in the tree, searching each level
            // before the next, as ModelTests checks.
            return Valvotor.Windows.Forms.TreeNodeUtilities.FindRecursive(Tree.Nodes, n => n.Text == name);
        }

        /// <summary>
        /// Runs show; the first modal form it opens is handed to answer, then closed if still open.
        /// Returns that form's message text (for a message box) or its title, or null if none opened.
        /// </summary>
        internal static string AnswerDialog(Action show, Action<Form> answer) {
            string text = null;
            // A Windows Forms timer ticks on the UI thread, and its ticks still fire inside the
            // message loop of the modal dialog that show blocks in.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                // Polls until a modal form is open; ticks before that just return and the timer
                // keeps running.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) {
                    return;
                }
                // Stopped first so the dialog is answered only once.
                timer.Stop();
                // A message box keeps its text in the private field msgbox_text; any other form
                // has no such field, so its title is returned instead.
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                text = message != null ? (string)message.GetValue(dialog) : dialog.Text;
                // The text is read before answer runs, since answer may press a button that closes
                // the dialog.
                answer(dialog);
                // Closing a dialog that answer left open ends the blocking call inside show.
                if (dialog.Visible) {
                    dialog.Close();
                }
            };
            timer.Start();
            try {
                show();
            } finally {
                timer.Stop();
            }
            return text;
        }

        [Test]
        public void StartShowsEmptyRootOrReopensRememberedFile() {
            // With no remembered file the tree holds only the root and the list is empty.
            Start(null);
            Assert.AreEqual(new[] { "Root" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.AreEqual(0, List.Items.Count);
            // Hidden before the second Start replaces form, since TearDown only hides the last
            // window.
            form.Hide();

            // With the sample remembered, the root is selected, Tools is expanded and the list
            // shows the root's four items; the status bar names the opened file.
            Start(sample);
            Assert.AreEqual("Root", Tree.SelectedNode.Text);
            Assert.IsTrue(Node("Tools").IsExpanded);
            Assert.AreEqual(new[] { "Google", "Tools", Bar.BarString, "All" }, ListNames());
            Assert.AreEqual(sample + "を開きました", Status);
        }

        [Test]
        public void OpenLoadsSearchEngineFileAndRejectsOtherFile() {
            Start(null);
            string other = Path.Combine(dir, "other.ini");
            // A valid INI file without the search engine list; opening it shows a message box
            // naming the file and leaves the list empty.
            File.WriteAllText(other, "[Other]\nkey=value\n");
            string message = AnswerDialog(() => Core.ValidCheckAndDoOpenFile(other), dialog => { });
            Assert.AreEqual(other + "は無効なファイルです。", message);
            Assert.AreEqual(0, List.Items.Count);

            Core.ValidCheckAndDoOpenFile(sample);
            Assert.AreEqual(new[] { "Google", "Tools", Bar.BarString, "All" }, ListNames());
        }

        [Test]
        public void SaveWritesOverOpenedFileAndSaveAsWritesNewFile() {
            Start(null);
            // With no file open, Save opens a dialog instead of writing; AnswerDialog returns its
            // title, and the empty answer lets it be closed.
            string title = AnswerDialog(() => Click("toolStripMenuItemSave"), dialog => { });
            Assert.IsNotNull(title, "with no file the save asks for a name");

            Core.DoOpenFile(sample);
            // The new search engine is appended after the root's four items, so after the save it
            // is read back at index 4.
            Click("toolStripMenuItemNewSearchEngine");
            Click("toolStripMenuItemSave");
            Assert.AreEqual(sample + "に保存しました", Status);
            ItemTree saved = new ItemTree();
            saved.LoadFromFile(sample);
            Assert.AreEqual("NewSearchEngine", saved.Root[4].Name);

            string copy = Path.Combine(dir, "copy.ini");
            // Saving to another path writes the same tree, checked item by item against the reread
            // original.
            Core.DoSaveFile(copy);
            ItemTree reread = new ItemTree();
            reread.LoadFromFile(copy);
            ModelTests.AssertSameTree(saved.Root, reread.Root);
        }

        [Test]
        public void NewItemsGoIntoSelectedFolderOnly() {
            Start(sample);
            // With no tree node selected the new item has no folder to go into, so Tools below
            // still holds only its one item.
            Tree.SelectedNode = null;
            Click("toolStripMenuItemNewSearchEngine");
            Tree.SelectedNode = Node("Tools");
            Assert.AreEqual(new[] { "Wiki" }, ListNames());

            Click("toolStripMenuItemNewSearchEngine");
            Click("toolStripMenuItemNewFolder");
            Click("toolStripMenuItemNewGroup");
            Click("toolStripMenuItemNewBar");
            Assert.AreEqual(new[] { "Wiki", "NewSearchEngine", "NewFolder", "NewGroup", Bar.BarString }, ListNames());
            // The group created in Tools lists the names of the search engines already in that
            // folder, Wiki and the new one, and neither the new folder nor the bar.
            Group group = (Group)List.Items[3].Tag;
            Assert.AreEqual(new[] { "Wiki", "NewSearchEngine" }, group.SearchEngineNames);
            Assert.IsNotNull(Node("NewFolder"));
        }

        [Test]
        public void EditWritesValuesBackThroughEditForm() {
            Start(sample);
            Select(0);
            // Sets the name with surrounding spaces and shortcut index 3, then presses OK; the
            // item gets the trimmed name and shortcut 3, and the list caption follows.
            AnswerDialog(() => Click("toolStripMenuItemEdit"), dialog => {
                dialog.Controls.Find("textBoxName", true)[0].Text = " Renamed ";
                ((ComboBox)dialog.Controls.Find("comboBoxShortCut", true)[0]).SelectedIndex = 3;
                ((Button)dialog.Controls.Find("buttonOK", true)[0]).PerformClick();
            });
            Item google = (Item)List.Items[0].Tag;
            Assert.AreEqual("Renamed", google.Name);
            Assert.AreEqual(3, google.ShortCut);
            Assert.AreEqual("Renamed", List.Items[0].Text);

            // Index 2 is the bar; Edit opens no dialog for it, so AnswerDialog returns null.
            Select(2);
            Assert.IsNull(AnswerDialog(() => Click("toolStripMenuItemEdit"), dialog => { }), "a bar is not edited");
        }

        [Test]
        public void EditFormKeepsItemOnEmptyNameAndCancel() {
            Item item = new SearchEngine();
            item.Name = "Engine";
            // Opens the edit form directly for a detached item, without the main window.
            using (EditForm edit = EditorCore.CreateEditForm(item)) {
                edit.Show();
                edit.Controls.Find("textBoxName", true)[0].Text = "   ";
                Button ok = (Button)edit.Controls.Find("buttonOK", true)[0];
                // A name of only spaces is refused with a message box; the form does not end with
                // OK and the item keeps its name.
                string message = AnswerDialog(() => ok.PerformClick(), dialog => { });
                Assert.AreEqual("名前を入力して下さい。", message);
                Assert.AreNotEqual(DialogResult.OK, edit.DialogResult);
                Assert.AreEqual("Engine", item.Name);

                edit.Controls.Find("textBoxName", true)[0].Text = "Other";
                ((Button)edit.Controls.Find("buttonCancel", true)[0]).PerformClick();
                Assert.AreEqual("Engine", item.Name);
            }
            // Bars have no edit form.
            Assert.Throws<ArgumentException>(() => EditorCore.CreateEditForm(new Bar()));
        }

        [Test]
        public void CopyDuplicatesSelectedItemsDeeply() {
            Start(sample);
            Select(0, 1);
            // Copies of the selected items are appended at the end of the folder in list order.
            Click("toolStripMenuItemCopy");
            Assert.AreEqual(new[] { "Google", "Tools", Bar.BarString, "All", "Google", "Tools" }, ListNames());
            Folder copy = (Folder)List.Items[5].Tag;
            // The folder copy is a new object and so is its child, so changing the copy leaves the
            // original alone.
            Assert.AreNotSame(List.Items[1].Tag, copy);
            Assert.AreEqual("Wiki", copy[0].Name);
            Assert.AreNotSame(((Folder)List.Items[1].Tag)[0], copy[0]);
        }

        [Test]
        public void DeleteRemovesSelectedItems() {
            Start(sample);
            // Selected in reverse order; both items go regardless of that order.
            List.Items[3].Selected = true;
            List.Items[0].Selected = true;
            Click("toolStripMenuItemDelete");
            Assert.AreEqual(new[] { "Tools", Bar.BarString }, ListNames());
        }

        [Test]
        public void MoveUpAndDownKeepSelection() {
            Start(sample);
            Select(2, 3);
            // The bar at 2 and the group at 3 move up together past Tools, giving first item, bar,
            // All, Tools, and the selection follows the moved items.
            Click("toolStripMenuItemMoveUp");
            Assert.AreEqual(new[] { "Google", Bar.BarString, "All", "Tools" }, ListNames());
            Assert.AreEqual(new[] { Bar.BarString, "All" }, SelectedNames());

            // The first item moves down past the bar; Tools at 3 is already last and stays, while
            // both stay selected.
            Select(0, 3);
            Click("toolStripMenuItemMoveDown");
            Assert.AreEqual(new[] { Bar.BarString, "Google", "All", "Tools" }, ListNames());
            Assert.AreEqual(new[] { "Google", "Tools" }, SelectedNames());
        }

        /// <summary>
        /// Simulates a drop on this node without a real drag: the point lies 2 pixels inside the
        /// node's left edge at half its height.
        /// </summary>
        private void DropOnNode(TreeNode node, IEnumerable<Item> items) {
            Rectangle bounds = node.Bounds;
            // DragEventArgs carries screen coordinates, so the point is converted from tree client
            // coordinates.
            Point screen = Tree.PointToScreen(new Point(bounds.X + 2, bounds.Y + bounds.Height / 2));
            DragEventArgs args = new DragEventArgs(new DataObject(items.ToList()), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
            // Calls the protected Control.OnDragDrop by reflection with a data object holding the
            // item list.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tree, new object[] { args });
        }

        [Test]
        public void DragMovesItemsIntoFolderAndIgnoresRejectedMove() {
            Start(sample);
            Item google = (Item)List.Items[0].Tag;
            Folder tools = (Folder)List.Items[1].Tag;
            // The first root item moves into Tools; dropping Tools onto itself is refused and
            // Tools stays at root, which leaves Tools, bar, All.
            DropOnNode(Node("Tools"), new[] { google, tools });
            Assert.AreEqual(new[] { "Tools", Bar.BarString, "All" }, ListNames());
            Assert.AreSame(tools, google.Parent);

            Tree.SelectedNode = Node("Tools");
            // Dropping Tools onto its own parent is refused too; the list of Tools still shows
            // Wiki followed by the moved item.
            DropOnNode(Node("Root"), new Item[] { tools });
            Assert.AreEqual(new[] { "Wiki", "Google" }, ListNames());
        }

        [Test]
        public void ViewStateIsKeptAcrossChanges() {
            Start(sample);
            // Adds a folder at root and one inside Tools, so both have nodes the view must
            // rebuild.
            Click("toolStripMenuItemNewFolder");
            Tree.SelectedNode = Node("Tools");
            Click("toolStripMenuItemNewFolder");
            Node("Tools").Collapse();
            Tree.SelectedNode = Node("Root");
            // After the new folder is appended at root, index 3 is still All.
            Select(3);
            List.Items[3].Focused = true;

            // The change rebuilds tree and list; the tree selection, the collapsed Tools node, the
            // list selection and the focused item must all come back.
            Click("toolStripMenuItemNewSearchEngine");
            Assert.AreEqual("Root", Tree.SelectedNode.Text);
            Assert.IsFalse(Node("Tools").IsExpanded);
            Assert.AreEqual(new[] { "All" }, SelectedNames());
            Assert.AreEqual("All", List.FocusedItem.Text);
        }

        [Test]
        public void ShortCutListShowsEveryLetter() {
            Start(sample);
            string message = AnswerDialog(() => Click("toolStripMenuItemShortCutList"), dialog => { });
            string[] lines = message.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.AreEqual(27, lines.Length);
            Assert.AreEqual("a - 未割り当て", lines[0]);
            Assert.AreEqual("g - 重複    Google", lines[6]);
            Assert.AreEqual("g - 重複    All", lines[7]);
            Assert.AreEqual("w - Wiki", lines[23]);
        }

        [Test]
        public void ClosingWindowEndsProgramAndRemembersFile() {
            string exe = typeof(MainForm).Assembly.Location;
            // Options.dat beside the program is the options file the separate process reads and
            // writes.
            string options = Path.Combine(Path.GetDirectoryName(exe), "Options.dat");
            Options.SaveToFile(options, new Options { MostRecentUsedFile = sample });
            // An old timestamp, so a write by the program on closing shows as a newer time.
            File.SetLastWriteTimeUtc(options, new DateTime(2000, 1, 1));
            // The program runs under mono as a separate process so that closing its window ends a
            // real process.
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false })) {
                X11.CloseWindow("検索エンジンリストエディタ");
                // Allows up to 30 seconds for the program to exit after the close request, and it
                // must exit with code 0.
                Assert.IsTrue(program.WaitForExit(30000));
                Assert.AreEqual(0, program.ExitCode);
            }
            // The program rewrote the options on exit and still remembers the sample file.
            Assert.Less(new DateTime(2000, 1, 1), File.GetLastWriteTimeUtc(options));
            Assert.AreEqual(sample, Options.LoadFromFile(options).MostRecentUsedFile);
        }

        /// <summary>
        /// Asks a top-level window of another process to close, as a window manager's close button
        /// does (WM_DELETE_WINDOW).
        /// </summary>
        private static class X11 {
            /// <summary>
            /// Matches the field order the X library reads for a client message; Size fixes the
            /// struct at 192 bytes so the call reads a whole event record from it.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 192)]
            private struct ClientMessage {
                public int Type;
                public IntPtr Serial;
                public int SendEvent;
                public IntPtr Display;
                public IntPtr Window;
                public IntPtr MessageType;
                public int Format;
                /// <summary>
                /// First data word of the message; CloseWindow puts the atom of the requested
                /// protocol here.
                /// </summary>
                public IntPtr Data0;
            }

            [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
            [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref ClientMessage message);
            [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);

            public static void CloseWindow(string title) {
                // A null name opens the display given by the DISPLAY environment variable.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                try {
                    IntPtr window = WaitForWindow(display, title);
                    // Format 32 marks the data as 32-bit words; the message type WM_PROTOCOLS with
                    // WM_DELETE_WINDOW in the data asks the owning client to close the window.
                    ClientMessage message = new ClientMessage {
                        Type = 33, Window = window, Format = 32,
                        MessageType = XInternAtom(display, "WM_PROTOCOLS", false),
                        Data0 = XInternAtom(display, "WM_DELETE_WINDOW", false)
                    };
                    // An empty event mask with propagate false sends the event to the client that
                    // created the window.
                    XSendEvent(display, window, false, IntPtr.Zero, ref message);
                } finally {
                    // Closing the display also flushes the queued event to the server, so the
                    // request is sent without an explicit flush.
                    XCloseDisplay(display);
                }
            }

            /// <summary>
            /// Checks only the direct children of the root window for an exact name match, every
            /// 200 ms for up to 150 rounds, about 30 seconds, then throws a TimeoutException naming
            /// the title.
            /// </summary>
            private static IntPtr WaitForWindow(IntPtr display, string title) {
                for (int i = 0; i < 150; i++) {
                    IntPtr root, parent, children, name;
                    int count;
                    XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
                    for (int c = 0; c < count; c++) {
                        // children points to an array of count window ids, read one pointer size
                        // at a time.
                        IntPtr window = Marshal.ReadIntPtr(children, c * IntPtr.Size);
                        // XFetchName returns nonzero only when the window has a name.
                        if (XFetchName(display, window, out name) != 0 && Marshal.PtrToStringAnsi(name) == title) {
                            return window;
                        }
                    }
                    Thread.Sleep(200);
                }
                throw new TimeoutException(title);
            }
        }
    }
}
