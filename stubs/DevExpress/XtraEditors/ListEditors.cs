// Stand-in for the DevExpress list and choice editors (ComboBoxEdit, ImageComboBoxEdit, CheckEdit, RadioGroup,
// CheckedListBoxControl, ListBoxControl), built on plain Windows Forms, written for this program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox, IDxEdit
    {
        ErrorProvider error;
        int committedIndex = -1;
        bool reverting;
        protected readonly RepositoryItemComboBox props;

        public ComboBoxEdit()
        {
            props = CreateProperties();
            props.OwnerEdit = this;
            ((INotifyCollectionChanged)props.ItemList).CollectionChanged += ItemsChanged;
        }

        protected virtual RepositoryItemComboBox CreateProperties() => new RepositoryItemComboBox();
        public RepositoryItemComboBox Properties => props;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        // The value of a list entry (ImageComboBoxEdit: the item's Value).
        protected virtual object ValueOf(object item) => item;

        public object EditValue
        {
            get => SelectedIndex >= 0 ? ValueOf(SelectedItem) : (string.IsNullOrEmpty(Text) || DropDownStyle == ComboBoxStyle.DropDownList ? null : Text);
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count && index < 0; i++) if (Equals(ValueOf(Items[i]), value)) index = i;
                SelectedIndex = index;
                if (index < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = value?.ToString() ?? "";
            }
        }

        public string ErrorText
        {
            get => error?.GetError(this) ?? "";
            set => (error ??= new ErrorProvider()).SetError(this, value ?? "");
        }
        public ErrorIconAlignment ErrorIconAlignment
        {
            get => error?.GetIconAlignment(this) ?? ErrorIconAlignment.MiddleRight;
            set => (error ??= new ErrorProvider()).SetIconAlignment(this, value);
        }

        void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && !Sorted)
            {
                for (int i = 0; i < e.NewItems.Count; i++) Items.Insert(e.NewStartingIndex + i, e.NewItems[i]);
                return;
            }
            BeginUpdate();
            Items.Clear();
            foreach (var item in props.ItemList) Items.Add(item);
            EndUpdate();
        }

        // EditValueChanging comes before the change is committed; Cancel puts the previous entry back.
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (reverting) return;
            if (SelectedIndex >= 0 && SelectedIndex != committedIndex)
            {
                object old = committedIndex >= 0 && committedIndex < Items.Count ? ValueOf(Items[committedIndex]) : null;
                var args = new ChangingEventArgs(old, ValueOf(SelectedItem));
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    reverting = true;
                    SelectedIndex = committedIndex < Items.Count ? committedIndex : -1;
                    reverting = false;
                    return;
                }
            }
            committedIndex = SelectedIndex;
            error?.SetError(this, "");
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        public void ApplyProperties()
        {
            Sorted = props.Sorted;
            DropDownStyle = props.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        }

        protected override void Dispose(bool disposing) { if (disposing) error?.Dispose(); base.Dispose(disposing); }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { DropDownStyle = ComboBoxStyle.DropDownList; }
        protected override RepositoryItemComboBox CreateProperties() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)props;
        protected override object ValueOf(object item) => (item as ImageComboBoxItem)?.Value;
    }

    public class CheckEdit : CheckBox, IDxEdit
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit { OwnerEdit = this }; }
        public RepositoryItemCheckEdit Properties { get; }
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }

        public void ApplyProperties()
        {
            if (Properties.Caption != null) Text = Properties.Caption;
            AutoSize = Properties.AutoWidth;
            AutoCheck = !Properties.ReadOnly;
        }
    }

    public class RadioGroup : Panel, IDxEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selected = -1;

        public RadioGroup() { Properties = new RepositoryItemRadioGroup { OwnerEdit = this }; }
        public RepositoryItemRadioGroup Properties { get; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get => selected;
            set
            {
                if (value == selected) return;
                selected = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get => selected >= 0 && selected < Properties.Items.Count ? Properties.Items[selected].Value : null;
            set => SelectedIndex = Properties.Items.ToList().FindIndex(i => Equals(i.Value, value));
        }

        public void ApplyProperties()
        {
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (var item in Properties.Items)
            {
                var b = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, AutoSize = false };
                int index = buttons.Count;
                b.CheckedChanged += (s, e) => { if (b.Checked) SelectedIndex = index; };
                buttons.Add(b);
                Controls.Add(b);
            }
            if (selected < 0 && buttons.Count > 0) SelectedIndex = 0;
            else if (selected < buttons.Count) buttons[selected].Checked = true;
            PerformLayout();
        }

        // Items side by side, or stacked when the group is tall enough for one per line.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = buttons.Count;
            if (n == 0) return;
            var area = ClientRectangle;
            bool stacked = area.Height >= n * 20;
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = stacked
                    ? new System.Drawing.Rectangle(area.X + 4, area.Y + i * area.Height / n, area.Width - 8, area.Height / n)
                    : new System.Drawing.Rectangle(area.X + i * area.Width / n + 4, area.Y, area.Width / n - 4, area.Height);
        }
    }

    // Items are CheckedListBoxItem objects; Items, CheckedItems and ItemCheck hide the WinForms members to yield them.
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public class ItemCollection : IEnumerable<CheckedListBoxItem>
        {
            readonly CheckedListBoxControl owner;
            internal ItemCollection(CheckedListBoxControl owner) { this.owner = owner; }
            ObjectCollection Base => ((CheckedListBox)owner).Items;
            public int Count => Base.Count;
            public CheckedListBoxItem this[int index] => (CheckedListBoxItem)Base[index];
            public int Add(object value) => Add(value, false);
            public int Add(object value, bool isChecked) => Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value, isChecked));
            public int Add(object value, CheckState state) => Add(new CheckedListBoxItem(value) { CheckState = state });
            int Add(CheckedListBoxItem item) => Base.Add(item, item.CheckState);
            public void Clear() => Base.Clear();
            public IEnumerator<CheckedListBoxItem> GetEnumerator() => Base.Cast<CheckedListBoxItem>().GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        public CheckedListBoxControl() { Items = new ItemCollection(this); CheckOnClick = true; }

        public new ItemCollection Items { get; }
        public new List<CheckedListBoxItem> CheckedItems => Items.Where(i => i.CheckState == CheckState.Checked).ToList();
        public int CheckedItemsCount => CheckedItems.Count;
        public new event ItemCheckEventHandler ItemCheck;

        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }

        // Raised with the new state already in the item, so handlers see the up-to-date CheckedItems.
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            Items[e.Index].CheckState = e.NewValue;
            ItemCheck?.Invoke(this, new ItemCheckEventArgs(e.Index, e.NewValue));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public SortOrder SortOrder { get => Sorted ? SortOrder.Ascending : SortOrder.None; set => Sorted = value != SortOrder.None; }

        bool refreshing;

        // Refresh shows the current contents of a bound list that changed in place; it keeps the selected index
        // (clamped to the list) and raises no SelectedIndexChanged.
        public override void Refresh()
        {
            if (DataSource != null && !refreshing)
            {
                var source = DataSource;
                int selected = SelectedIndex;
                refreshing = true;
                try
                {
                    DataSource = null;
                    DataSource = source;
                    SelectedIndex = Math.Min(selected, Items.Count - 1);
                }
                finally { refreshing = false; }
            }
            base.Refresh();
        }

        protected override void OnSelectedIndexChanged(EventArgs e) { if (!refreshing) base.OnSelectedIndexChanged(e); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
