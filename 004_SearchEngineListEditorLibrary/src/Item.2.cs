using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Velnelia.IO;
using Valvotor.Windows.Forms;

namespace SearchEngineListEditorLibrary {
    /// <summary>
    /// Base list entry, also used directly for single engines. Encode and ShortCut hold combo-box
    /// indexes: Encode 0-3, ShortCut 0 for none or 1-26 for the keys a-z.
    /// </summary>
    public class Item : ICloneable {

        #region Properties
        public string Name { get; set; }
        public string URLFirst { get; set; }
        public string URLLast { get; set; }
        public int Encode { get; set; }
        public int ShortCut { get; set; }
        public int Icon { get; set; }
        public bool Lock { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Returns a plain Item even when called on a subclass that does not override Clone.
        /// </summary>
        public virtual object Clone() {
            Item item = new Item();
            CopyTo(item);
            return item;
        }

        public void SetProperties(string name, string urlFirst,
                                  string urlLast, bool lockKey, int encode,
                                  int shortKey, int icon) {

            Name = name;
            URLFirst = urlFirst;
            URLLast = urlLast;
            Lock = lockKey;
            Encode = encode;
            ShortCut = shortKey;
            Icon = icon;
        }

        /// <summary>
        /// Copies every scalar property onto the target. Subclass data, such as group members, is
        /// not copied.
        /// </summary>
        public void CopyTo(Item item) {
            
            item.Name = Name;
            item.URLFirst = URLFirst;
            item.URLLast = URLLast;
            item.Lock = Lock;
            item.Encode = Encode;
            item.ShortCut = ShortCut;
            item.Icon = Icon;
        }

        /// <summary>
        /// Adds one independent copy to the flat output list, so later edits to this entry do not
        /// reach the list.
        /// </summary>
        public virtual void CreateAndAddRawItems(List<Item> items) {
            items.Add(this.Clone() as Item);
        }
        #endregion

    }
}
