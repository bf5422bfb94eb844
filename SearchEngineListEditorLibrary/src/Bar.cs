/*
 * An Item whose name is a fixed line of box-drawing characters; Clone returns a new instance
 * rather than copying any other property.
 */
namespace SearchEngineListEditorLibrary {
    public class Bar : Item {

        #region Constants
        public const string BarString = "───────────────────────";
        #endregion

        #region Constructors
        public Bar() {
            Name = BarString;
        }
        #endregion

        #region Methods

        public override object Clone() {
            Bar bar = new Bar();
            return bar;
        }

        #endregion

    }
}
