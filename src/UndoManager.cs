/*
 * Keeps a bounded, newest-first history of cloned resource item snapshots with their list
 * positions, plus a cursor that Undo and Redo move through it. Callers store two snapshots per
 * edit, the state before and the state after, so the cursor moves in steps of two. Storing while
 * the cursor is above zero first discards the entries above it, which ends any redo.
 */
using System;
using System.Collections.Generic;

namespace Babylon
{
    public class UndoManager
    {
        /// <summary>
        /// The history holds up to twice this many entries, that is 200 snapshots or 100
        /// before/after pairs.
        /// </summary>
        private const int HistoryMaxSize = 100;

        private List<UndoRedoItem> _history = new List<UndoRedoItem>();
        // Contains last undo request index
        private int _undoIndex = 0;
        private bool _active = true;

        #region Properties

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        #endregion

        public void Store(int index, ResourceItem item)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (!_active)
            {
                return;
            }

            // Clear old history
            if (_undoIndex > 0)
            {
                // The newest _undoIndex entries belong to undone edits. Dropping them makes the
                // new snapshot the newest state.
                for (int i = 0; i < _undoIndex; i++)
                {
                    _history.RemoveAt(0);
                }
                _undoIndex = 0;
            }

            UndoRedoItem undoRedoItem = new UndoRedoItem();
            // A clone is stored so that later edits to the live item do not change the snapshot.
            undoRedoItem.Item = (ResourceItem)item.Clone();
            undoRedoItem.Index = index;

            _history.Insert(0, undoRedoItem);

            // Each Store adds exactly one entry, so removing a single oldest entry keeps the count
            // at 200 or fewer.
            if (_history.Count > HistoryMaxSize * 2)
            {
                _history.RemoveAt(_history.Count - 1);
            }
        }

        public UndoRedoItem Undo()
        {
            if (!CanUndo())
            {
                throw new Exception("Undo not possible");
            }

            // Example: with history [after1, before1] and the cursor at 0, Undo returns before1
            // from index 1 and moves the cursor to 2. Redo then moves the cursor back to 0 and
            // returns after1.
            int nextIndex = _undoIndex + 1;
            _undoIndex += 2;
            return _history[nextIndex];
        }

        public UndoRedoItem Redo()
        {
            if (!CanRedo())
            {
                throw new Exception("Redo not possible");
            }

            _undoIndex -= 2;
            return _history[_undoIndex];
        }

        public bool CanUndo()
        {
            return _history.Count > 0 && _undoIndex < _history.Count;
        }

        public bool CanRedo()
        {
            return _undoIndex > 0;
        }

        // An item left the list: its entries go, and those of the items behind it in that list move up one place.
        public void Remove(ResourceItemList list, int index)
        {
            // Walks backwards so that RemoveAt does not shift entries that have not been visited
            // yet.
            for (int i = _history.Count - 1; i >= 0; i--)
            {
                UndoRedoItem entry = _history[i];
                if (entry.Item.Project?.Items != list || entry.Index < index)
                    continue;
                if (entry.Index == index)
                {
                    _history.RemoveAt(i);
                    // Removing an entry that lies in the undone part shrinks that part by one, so
                    // the cursor moves down with it.
                    if (i < _undoIndex)
                        _undoIndex--;
                }
                else
                {
                    entry.Index--;
                    _history[i] = entry;
                }
            }
        }

        public void Clear()
        {
            _history.Clear();
            _undoIndex = 0;
        }
    }
}
