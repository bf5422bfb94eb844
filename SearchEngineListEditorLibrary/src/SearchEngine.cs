/*
 * Item whose Clone keeps the SearchEngine type; owner and parent are not copied.
 */
namespace SearchEngineListEditorLibrary {
	public class SearchEngine : Item {
		public override object Clone() {
			SearchEngine clone = new SearchEngine();
			clone.SetProperties(Name, URLFirst, URLLast, Lock, Encode, ShortCut, Icon);
			return clone;
		}
	}
}
