/*
 * Single-method callback contract; EditorCore implements it and registers itself through
 * ItemTree.AddObserver.
 */
namespace SearchEngineListEditorLibrary
{ 
    public interface IObserver
    { 
        void Update(Item item);
    }
}
