/*
 * Checks the library rules the editor relies on: the INI file round trip and its validity test,
 * moving items within and between folders, observer notifications and update batching, the options
 * XML, the tree node search helpers and shortcut letters. CreateSampleTree and AssertSameTree are
 * shared with the window tests, which save the sample to disk and compare reread trees. Each test
 * gets its own temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using SearchEngineListEditorLibrary;
using Valvotor.Windows.Forms;

namespace Tests {
    /// <summary>
    /// The rules the editor's jobs rest on: the INI format, moves, notifications and the helpers of
    /// the Velnelia and Valvotor libraries.
    /// </summary>
    public class ModelTests {
        /// <summary>
        /// Root: Google, Tools [Wiki], a bar, group All (Google|Wiki).
        /// </summary>
        internal static ItemTree CreateSampleTree() {
            ItemTree tree = new ItemTree();
            tree.Root.NewSearchEngine();
            // The sixth argument, 7, is the shortcut listed as g (1 is a); the group below gets 7
            // too, so the sample has a duplicate g, and Wiki's 23 is w.
            tree.Root[0].SetProperties("Google", "http://www.google.com/search?q=", "", true, 2, 7, 0);
            tree.Root.NewFolder();
            Folder tools = (Folder)tree.Root[1];
            tools.Name = "Tools";
            tools.NewSearchEngine();
            tools[0].SetProperties("Wiki", "http://wiki/?s=", "&x=1", false, 1, 23, 0);
            tree.Root.NewBar();
            Group all = new Group();
            all.SetProperties("All", "", "", false, 0, 7, 0);
            // The group refers to its search engines by name, one at root and one inside Tools.
            all.SearchEngineNames = new List<string> { "Google", "Wiki" };
            tree.Root.Add(all);
            return tree;
        }

        /// <summary>
        /// Compares two folders recursively by position: count, item type, six properties, group
        /// names and folder contents, failing at the first mismatching item.
        /// </summary>
        internal static void AssertSameTree(Folder expected, Folder actual) {
            Assert.AreEqual(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++) {
                Item e = expected[i];
                Item a = actual[i];
                Assert.AreEqual(e.GetType(), a.GetType());
                // Only these six properties are compared; the seventh argument of SetProperties is
                // not.
                Assert.AreEqual(new object[] { e.Name, e.URLFirst, e.URLLast, e.Lock, e.Encode, e.ShortCut },
                    new object[] { a.Name, a.URLFirst, a.URLLast, a.Lock, a.Encode, a.ShortCut });
                if (e is Group) {
                    Assert.AreEqual(((Group)e).SearchEngineNames, ((Group)a).SearchEngineNames);
                }
                if (e is Folder) {
                    AssertSameTree((Folder)e, (Folder)a);
                }
            }
        }

        private string file;

        [SetUp]
        public void SetUp() {
            // A fresh empty temporary file per test, deleted in TearDown.
            file = Path.GetTempFileName();
        }

        [TearDown]
        public void TearDown() {
            File.Delete(file);
        }

        [Test]
        public void IniFileRoundTripKeepsTree() {
            ItemTree tree = CreateSampleTree();
            tree.SaveToFile(file);
            Assert.IsTrue(SearchEngineIniFile.IsValidSearchIniFile(file));
            // Entries are numbered from 0 across the saved list: the folder Tools is entry 1 and
            // is written with a leading [ before its name.
            StringAssert.Contains("SearchEngine1_Name=\"[Tools\"", File.ReadAllText(file));
            // The group is written as group: followed by its search engine names joined with |; it
            // is entry 5 though it is the fourth root item, because the numbering runs on through
            // folder contents.
            StringAssert.Contains("SearchEngine5_First=\"group:Google|Wiki\"", File.ReadAllText(file));

            ItemTree loaded = new ItemTree();
            loaded.LoadFromFile(file);
            AssertSameTree(tree.Root, loaded.Root);
            // Loaded items belong to the tree that loaded them.
            Assert.AreSame(loaded, loaded.Root[1].Owner);

            // A SearchEngineCount key under another section does not make the file valid.
            File.WriteAllText(file, "not an ini file\n[Other]\nSearchEngineCount=0\n");
            Assert.IsFalse(SearchEngineIniFile.IsValidSearchIniFile(file));
        }

        [Test]
        public void MoveUpAndDownStopAtEdgesAndKeepOrder() {
            Folder folder = new Folder();
            foreach (string name in new[] { "a", "b", "c", "d", "e" }) {
                folder.NewSearchEngine();
                folder[folder.Count - 1].Name = name;
            }
            // Indices may come in any order. Item 0 is already at the top and stays; b at 1 cannot
            // pass the selected a above it and stays too; only d at 3 moves up, giving a, b, d, c,
            // e.
            folder.MoveUpItems(3, 0, 1);
            Assert.AreEqual(new[] { "a", "b", "d", "c", "e" }, folder.Select(i => i.Name).ToArray());
            // On a, b, d, c, e: e at 4 is last and stays, c at 3 is blocked by e, and b at 1 swaps
            // with d, giving a, d, b, c, e.
            folder.MoveDownItems(1, 4, 3);
            Assert.AreEqual(new[] { "a", "d", "b", "c", "e" }, folder.Select(i => i.Name).ToArray());
        }

        [Test]
        public void MoveItemRejectsItselfItsParentAndItsDescendant() {
            ItemTree tree = CreateSampleTree();
            Folder tools = (Folder)tree.Root[1];
            tools.NewFolder();
            Folder inner = (Folder)tools[1];
            // A folder cannot be moved into itself, into the folder it already sits in, or into
            // one of its descendants; each throws and the root keeps its four items.
            Assert.Throws<ArgumentException>(() => ItemTree.MoveItem(tools, tools));
            Assert.Throws<ArgumentException>(() => ItemTree.MoveItem(tools, tree.Root));
            Assert.Throws<ArgumentException>(() => ItemTree.MoveItem(tools, inner));
            Assert.AreEqual(4, tree.Root.Count);

            Item google = tree.Root[0];
            // A valid move changes the parent but keeps the owning tree.
            ItemTree.MoveItem(google, inner);
            Assert.AreSame(inner, google.Parent);
            Assert.AreSame(tree, google.Owner);
            Assert.AreEqual(3, tree.Root.Count);
        }

        /// <summary>
        /// Counts Update calls, whatever item they name.
        /// </summary>
        private class CountingObserver : IObserver {
            public int Count;
            public void Update(Item item) {
                Count++;
            }
        }

        [Test]
        public void UpdatesAreHeldBetweenBeginAndEndUpdate() {
            ItemTree tree = CreateSampleTree();
            CountingObserver observer = new CountingObserver();
            tree.AddObserver(observer);
            // Outside an update block each change notifies once.
            tree.Root[0].Name = "Changed";
            Assert.AreEqual(1, observer.Count);

            // Between BeginUpdate and EndUpdate the two changes are held back, and EndUpdate sends
            // a single notification for both.
            tree.BeginUpdate();
            tree.Root.NewBar();
            tree.Root[0].Name = "Again";
            Assert.AreEqual(1, observer.Count);
            tree.EndUpdate();
            Assert.AreEqual(2, observer.Count);
            // An EndUpdate without a matching BeginUpdate throws.
            Assert.Throws<InvalidOperationException>(() => tree.EndUpdate());

            // An item outside any tree notifies no observer, and removing the observer sends
            // nothing either.
            new Item().Name = "detached";
            tree.DeleteObserver(observer);
            Assert.AreEqual(2, observer.Count);
        }

        [Test]
        public void OptionsRoundTripThroughXml() {
            Options.SaveToFile(file, new Options { MostRecentUsedFile = "/tmp/list.ini" });
            // The file is read as UTF-16, so the XML must be written in that encoding for the
            // element to be found.
            StringAssert.Contains("<MostRecentUsedFile>/tmp/list.ini</MostRecentUsedFile>", File.ReadAllText(file, Encoding.Unicode));
            Assert.AreEqual("/tmp/list.ini", Options.LoadFromFile(file).MostRecentUsedFile);
            // A missing file is not replaced by defaults; loading throws.
            Assert.Throws<FileNotFoundException>(() => Options.LoadFromFile(file + ".missing"));
        }

        [Test]
        public void TreeNodeSearchChecksEachLevelFirst() {
            TreeView view = new TreeView();
            view.Nodes.Add("a").Nodes.Add("x1").Nodes.Add("x2");
            view.Nodes.Add("x3");
            Predicate<TreeNode> isX = n => n.Text.StartsWith("x");
            // Finds in level order: the top-level x3 comes before a\x1 though a is added first,
            // and matches below a match are found too.
            string[] paths = view.Nodes.FindAllRecursive(isX).Select(n => n.FullPath).ToArray();
            Assert.AreEqual(new[] { "x3", @"a\x1", @"a\x1\x2" }, paths);
            // FindRecursive returns the first match in that same order.
            Assert.AreEqual("x3", view.Nodes.FindRecursive(isX).Text);
            // FindAll checks only the given collection, so only x3 matches.
            Assert.AreEqual(1, view.Nodes.FindAll(isX).Length);
            // Find on a's children does not reach the grandchild x2 and returns null.
            Assert.IsNull(view.Nodes[0].Nodes.Find(n => n.Text == "x2"));
        }

        [Test]
        public void ShortCutLettersConvertBothWays() {
            Assert.AreEqual("a", EditorCore.ShortCutNumberToAlphabet(1));
            Assert.AreEqual("z", EditorCore.ShortCutNumberToAlphabet(26));
            Assert.AreEqual(3, EditorCore.AlphabetToShortCutNumber("c"));
            // 0 and 27 fall outside 1 to 26; uppercase letters and strings longer than one letter
            // are rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => EditorCore.ShortCutNumberToAlphabet(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => EditorCore.ShortCutNumberToAlphabet(27));
            Assert.Throws<ArgumentException>(() => EditorCore.AlphabetToShortCutNumber("C"));
            Assert.Throws<ArgumentException>(() => EditorCore.AlphabetToShortCutNumber("ab"));
        }
    }
}
