/*
 * Keeps a list of resource items that subscribes to each item's change events, forwards them as
 * its own events and records item snapshots in an UndoManager so edits can be rolled back and
 * replayed. The single-item methods that add items attach the three handlers, and those that
 * remove items detach them; InsertRange, RemoveRange and RemoveAll throw instead. With UndoActive
 * set, each item edit stores two snapshots, one on ItemChanging and one on ItemChanged, which
 * UndoManager treats as a pair. Undo and Redo here copy a stored snapshot back into the item at
 * its recorded index.
 */
using System;
using System.Collections.Generic;

namespace Babylon
{
    public class ResourceItemList : List<ResourceItem>, ICloneable
    {
        #region Fields

        /// <summary>
        /// Decides whether item change events are written to the undo history; the events are
        /// forwarded to subscribers either way.
        /// </summary>
        private bool _undoActive = true;
        private UndoManager _undoManager = new UndoManager();

        #endregion

        #region Properties

        public bool UndoActive
        {
            get { return _undoActive; }
            set { _undoActive = value; }
        }

        #endregion

        #region Setup and Event Wiring

        /// <summary>
        /// These members hide rather than override the List methods, so code that holds this object
        /// as a List&lt;ResourceItem&gt; reaches the base versions and skips the handler wiring and
        /// the history updates.
        /// </summary>
        public new void Add(ResourceItem item)
        {
            item.ItemChanging += new EventHandler<ItemChangingEventArgs>(item_ItemChanging);
            item.ItemChanged += new EventHandler<ItemChangingEventArgs>(item_ItemChanged);
            item.TextChanged += new EventHandler<ItemChangingEventArgs>(Item_TextChanged);

            base.Add(item);
        }

        public new void RemoveAt(int index)
        {
            this[index].ItemChanging -= new EventHandler<ItemChangingEventArgs>(item_ItemChanging);
            this[index].ItemChanged -= new EventHandler<ItemChangingEventArgs>(item_ItemChanged);
            this[index].TextChanged -= new EventHandler<ItemChangingEventArgs>(Item_TextChanged);

            base.RemoveAt(index);
            // Shifts or drops the undo entries that point at this position, so the stored indices
            // still match the items after the removal.
            _undoManager.Remove(this, index);
        }

        public new void Remove(ResourceItem item)
        {
            item.ItemChanging -= new EventHandler<ItemChangingEventArgs>(item_ItemChanging);
            item.ItemChanged -= new EventHandler<ItemChangingEventArgs>(item_ItemChanged);
            item.TextChanged -= new EventHandler<ItemChangingEventArgs>(Item_TextChanged);

            // The handlers are detached before the lookup, so for an item that is not in the list
            // the call detaches nothing and removes nothing.
            int index = IndexOf(item);
            if (index >= 0)
            {
                base.RemoveAt(index);
                _undoManager.Remove(this, index);
            }
        }

        public new void Insert(int index, ResourceItem item)
        {
            item.ItemChanging += new EventHandler<ItemChangingEventArgs>(item_ItemChanging);
            item.ItemChanged += new EventHandler<ItemChangingEventArgs>(item_ItemChanged);
            item.TextChanged += new EventHandler<ItemChangingEventArgs>(Item_TextChanged);

            base.Insert(index, item);
        }

        public new void Clear()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].ItemChanging -= new EventHandler<ItemChangingEventArgs>(item_ItemChanging);
                this[i].ItemChanged -= new EventHandler<ItemChangingEventArgs>(item_ItemChanged);
                this[i].TextChanged -= new EventHandler<ItemChangingEventArgs>(Item_TextChanged);
            }

            base.Clear();
            _undoManager.Clear();
        }

        public new void AddRange(IEnumerable<ResourceItem> collection)
        {
            foreach (ResourceItem item in collection)
            {
                Add(item);
            }

            // The history is reset after the bulk add, so loading a range cannot itself be undone.
            _undoManager.Clear();
        }

        public new void InsertRange(int index, IEnumerable<ResourceItem> collection)
        {
            throw new NotSupportedException();
        }

        public new void RemoveRange(int index, int count)
        {
            throw new NotSupportedException();
        }

        public new void RemoveAll(Predicate<ResourceItem> match)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Event Propagation

        /// <summary>
        /// Records the item's state before the edit, at its current position. IndexOf returns -1
        /// for an item that is not in this list, and Store then throws ArgumentOutOfRangeException.
        /// </summary>
        void item_ItemChanging(object sender, ItemChangingEventArgs e)
        {
            if (_undoActive)
            {
                _undoManager.Store(IndexOf(e.ResourceItem), e.ResourceItem);
            }
                FireItemChanging(e.ResourceItem);
        }

        /// <summary>
        /// Records the state after the edit, which completes the before/after pair that
        /// UndoManager.Undo and Redo step through.
        /// </summary>
        void item_ItemChanged(object sender, ItemChangingEventArgs e)
        {
            if (_undoActive)
            {
                _undoManager.Store(IndexOf(e.ResourceItem), e.ResourceItem);
            }
            FireItemChanged(e.ResourceItem);
        }

        void Item_TextChanged(object sender, ItemChangingEventArgs e)
        {
            FireTextChanged(e);
        }

        public event EventHandler<ItemChangingEventArgs> ItemChanging;
        private void FireItemChanging(ResourceItem item)
        {
            if (ItemChanging != null)
            {
                ItemChanging(this, new ItemChangingEventArgs(item));
            }
        }

        public event EventHandler<ItemChangingEventArgs> ItemChanged;
        private void FireItemChanged(ResourceItem item)
        {
            if (ItemChanged != null)
            {
                ItemChanged(this, new ItemChangingEventArgs(item));
            }
        }

        public event EventHandler<ItemChangingEventArgs> TextChanged;
        private void FireTextChanged(ItemChangingEventArgs e)
        {
            if (TextChanged != null)
            {
                TextChanged(this, e);
            }
        }

        #endregion

        #region Undo and Redo

        public UndoManager UndoManager
        {
            get { return _undoManager; }
            set { _undoManager = value; }
        }

        public bool CanUndo()
        {
            return _undoManager.CanUndo();
        }

        public bool CanRedo()
        {
            return _undoManager.CanRedo();
        }

        public ResourceItem Undo(UndoRedoItem undoItem)
        {
            // With the manager switched off, every Store call made while Assign runs returns
            // early, so restoring a snapshot is not recorded as a new edit. The list's own
            // UndoActive flag is left unchanged.
            _undoManager.Active = false;

            this[undoItem.Index].Assign(undoItem.Item);

            _undoManager.Active = true;

            return this[undoItem.Index];
        }

        public ResourceItem Redo(UndoRedoItem redoItem)
        {
            _undoManager.Active = false;

            this[redoItem.Index].Assign(redoItem.Item);

            _undoManager.Active = true;

            return this[redoItem.Index];
        }

        public void ClearUndoHistory()
        {
            _undoManager.Clear();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Each item is cloned and added through Add, so the copy attaches its own handlers and
        /// starts with a fresh, empty UndoManager. Only the UndoActive flag is carried over.
        /// </summary>
        public Object Clone()
        {
            ResourceItemList newList = new ResourceItemList();
            ForEach(delegate(ResourceItem i) { newList.Add(i.Clone() as ResourceItem); });
            newList._undoActive = _undoActive;
            return newList;
        }

        #endregion
        #region Operations

        /// <summary>
        /// Returns true unless some item has an entry for the locale whose Text is not null. An
        /// empty string still counts as content, and an empty list gives true.
        /// </summary>
        public bool IsEmptyLocale(string localeName)
        {
            bool result = true;
            foreach (ResourceItem i in this)
            {
                LocaleItem item = i.GetLocaleItem(localeName);

                if (item != null)
                {
                    if (item.Text != null)
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
