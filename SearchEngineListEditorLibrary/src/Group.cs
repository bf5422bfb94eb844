/*
 * A Group holds a list of search-engine names. Flattening it emits a plain Item copy whose
 * URLFirst is "group:" followed by the names joined with "|". Cloning copies its properties and
 * its list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SearchEngineListEditorLibrary {

    public class Group : Item {

        #region Constructors
        public Group() {
            SearchEngineNames = new List<string>();
        }

        #endregion

        #region Properties
        public List<string> SearchEngineNames { set; get; }
        #endregion

        #region Methods
        public override void CreateAndAddRawItems(List<Item> rawItems) {

            Item item = new Item();
            // The entry added is a plain Item, not a Group.
            CopyTo(item);
            item.URLFirst = CreateURLFirst();
            rawItems.Add(item);
        }

        private string CreateURLFirst() {

            // Example: names a, b give "group:a|b|", trimmed to "group:a|b"; an empty list gives
            // "group:", which the pipe check leaves intact.
            StringBuilder builder = new StringBuilder("group:");

            foreach (string name in SearchEngineNames) {
                builder.Append(name);
                builder.Append("|");
            }

            if (HasLastPipe(builder)) {
                RemoveLastPipe(builder);
            }

            return builder.ToString();
        }

        private static void RemoveLastPipe(StringBuilder builder) {
            builder.Remove(builder.Length - 1, 1);
        }

        private bool HasLastPipe(StringBuilder builder) {
            string text = builder.ToString();
            return text.EndsWith("|");
        }

        public override object Clone() {

            Group group = new Group();
            group.SetProperties(Name, URLFirst, URLLast, Lock, Encode, ShortCut, Icon);
            // ToList gives the clone its own list, so editing one member list does not affect the
            // other.
            group.SearchEngineNames = SearchEngineNames.ToList();
            return group;
        }

        #endregion
    }
}
