/*
 * Names the four kinds of change a dictionary can report: add, remove, value change and clear.
 */
namespace Fennoro.Collection {
    public enum
    DictionaryChangedAction {
        AddKey,
        RemoveKey,
        ChangeKeyValue,
        Clear
    }
}
