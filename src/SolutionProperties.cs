/*
 * Translation status values, an undo record pairing an item with its list index, and the choices
 * for cell background colouring.
 */
namespace Babylon
{
    public enum TranslationStatus
    {
        ToBeTranslated = 0,
        PartiallyTranslated,
        Translated,
        Changed,
        DoNotTranslate
    }

    public struct UndoRedoItem
    {
        public int Index;
        public ResourceItem Item;
    }


    public enum StatusBackcolor
    {
        None = 0,
        QualityStatus,
        TranslationStatus
    }
}
