// Stand-in for the DevExpress.XtraBars bar items (BarItem, BarButtonItem, BarCheckItem, BarSubItem, BarStaticItem,
// BarEditItem, BarButtonGroup, item links), built on plain Windows Forms ToolStrip items, written for this program.
// A bar item may be shown in several places (ribbon menu, toolbar, popup, status bar): each place gets its own
// ToolStripItem ("view"); the item keeps them in step with Caption, Enabled, Visibility and Checked.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image LargeImage { get; set; }
        public int LargeImageIndex { get; set; } = -1;
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : DxCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item) { BeginGroup = beginGroup };
            Add(link);
            return link;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    // The designer lists a menu's contents as LinkPersistInfo: each one becomes a link.
    public class LinksInfo : DxCollection<LinkPersistInfo>
    {
        internal LinksInfo(BarItemLinkCollection links)
        {
            CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                    foreach (LinkPersistInfo i in e.NewItems) links.Add(i.Item, i.BeginGroup);
            };
        }
    }

    // Builds ToolStrip items for a list of links.
    internal static class BarLinks
    {
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool inMenu)
        {
            foreach (var old in target.Cast<ToolStripItem>().ToList()) old.Dispose();
            target.Clear();
            foreach (var link in Expand(links))
            {
                if (!link.Item.IsVisible) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(inMenu, link));
            }
        }

        static IEnumerable<BarItemLink> Expand(IEnumerable<BarItemLink> links) =>
            links.SelectMany(l => l.Item is BarButtonGroup g ? Expand(g.ItemLinks) : new[] { l });

        // A drop-down whose entries are built each time it opens, so they follow ItemLinks changes.
        internal static void Attach(ToolStripDropDownItem view, Func<IEnumerable<BarItemLink>> links, Action<ToolStripItemCollection> fill = null)
        {
            view.DropDownItems.Add(new ToolStripMenuItem());
            view.DropDownOpening += (s, e) =>
            {
                if (fill != null) fill(view.DropDownItems); else Fill(view.DropDownItems, links(), true);
                if (view.DropDownItems.Count == 0) view.DropDownItems.Add(new ToolStripMenuItem { Enabled = false });
            };
        }
    }

    public class BarItem : Component
    {
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        internal Func<int, Image> ImageLookup;

        public string Caption { get => caption; set { caption = value; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Sync(); } }
        public object Tag { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public int ImageIndex { get => ImageOptions.ImageIndex; set { ImageOptions.ImageIndex = value; Sync(); } }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal bool IsVisible => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;

        public void PerformClick() { if (enabled) OnClick(null); }
        protected virtual void OnClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));

        internal ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            var view = CreateViewCore(inMenu, link);
            views.Add(view);
            Apply(view);
            return view;
        }

        internal virtual ToolStripItem CreateViewCore(bool inMenu, BarItemLink link)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => { if (enabled) OnClick(link); };
            return view;
        }

        protected void Sync()
        {
            views.RemoveAll(v => v.IsDisposed);
            foreach (var v in views) Apply(v);
        }

        internal virtual void Apply(ToolStripItem view)
        {
            view.Text = caption;
            view.Enabled = enabled;
            view.Available = IsVisible;
            view.ToolTipText = Hint;
            view.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            view.Image = ImageOptions.Image ?? ImageLookup?.Invoke(ImageOptions.ImageIndex);
            if (view is ToolStripMenuItem mi && ItemShortcut != null) mi.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(ItemShortcut.Key);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var v in views.ToList()) v.Dispose();
            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }

        // A split button: in a toolbar a ToolStripSplitButton; in a menu a sub-menu holding the item itself and the popup's items.
        internal override ToolStripItem CreateViewCore(bool inMenu, BarItemLink link)
        {
            if (ButtonStyle != BarButtonStyle.DropDown || !(DropDownControl is PopupMenu popup)) return base.CreateViewCore(inMenu, link);
            if (!inMenu)
            {
                var split = new ToolStripSplitButton();
                split.ButtonClick += (s, e) => PerformClick();
                BarLinks.Attach(split, () => popup.ItemLinks);
                return split;
            }
            var sub = new ToolStripMenuItem();
            BarLinks.Attach(sub, null, items =>
            {
                BarLinks.Fill(items, popup.ItemLinks, true);
                items.Insert(0, new ToolStripSeparator());
                var self = new ToolStripMenuItem(Caption, null, (s, e) => PerformClick()) { Enabled = Enabled };
                items.Insert(0, self);
            });
            return sub;
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public event ItemClickEventHandler CheckedChanged;

        // Raised for changes made by code too, as DevExpress does.
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Sync();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        protected override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override void Apply(ToolStripItem view)
        {
            base.Apply(view);
            if (view is ToolStripMenuItem mi) mi.Checked = isChecked;
            if (view is ToolStripButton b) b.Checked = isChecked;
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        internal override ToolStripItem CreateViewCore(bool inMenu, BarItemLink link)
        {
            ToolStripDropDownItem view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            BarLinks.Attach(view, () => ItemLinks);
            return view;
        }
    }

    public class BarButtonGroup : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateViewCore(bool inMenu, BarItemLink link) =>
            inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripStatusLabel();
    }

    // An editor on a bar: a combo box for RepositoryItemComboBox, a check item for RepositoryItemCheckEdit, else a text box.
    public class BarEditItem : BarItem
    {
        object value;
        RepositoryItem edit;
        bool applying;

        public event EventHandler EditValueChanged;
        public int EditWidth { get; set; }

        public RepositoryItem Edit
        {
            get => edit;
            set
            {
                edit = value;
                if (value is RepositoryItemComboBox combo) ((INotifyCollectionChanged)combo.ItemList).CollectionChanged += (s, e) => Sync();
                Sync();
            }
        }

        public object EditValue
        {
            get => value;
            set
            {
                if (Equals(this.value, value)) return;
                this.value = value;
                Sync();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateViewCore(bool inMenu, BarItemLink link)
        {
            if (edit is RepositoryItemComboBox combo)
            {
                var box = new ToolStripComboBox { DropDownStyle = combo.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
                if (EditWidth > 0) box.Width = EditWidth;
                box.SelectedIndexChanged += (s, e) => { if (!applying) EditValue = box.SelectedItem; };
                return box;
            }
            if (edit is RepositoryItemCheckEdit)
            {
                var check = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
                check.Click += (s, e) => { if (Enabled) EditValue = !(value is bool b && b); };
                return check;
            }
            var text = new ToolStripTextBox();
            text.TextChanged += (s, e) => { if (!applying) EditValue = text.Text; };
            return text;
        }

        internal override void Apply(ToolStripItem view)
        {
            applying = true;
            base.Apply(view);
            if (view is ToolStripComboBox box && edit is RepositoryItemComboBox combo)
            {
                box.Items.Clear();
                foreach (var item in combo.ItemList) box.Items.Add(item);
                box.SelectedItem = value;
                if (box.SelectedIndex < 0 && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = value?.ToString() ?? "";
            }
            else if (view is ToolStripMenuItem mi) mi.Checked = value is bool b && b;
            else if (view is ToolStripButton bt) bt.Checked = value is bool b2 && b2;
            else if (view is ToolStripTextBox tb) tb.Text = value?.ToString() ?? "";
            applying = false;
        }
    }

    public class RibbonExpandCollapseItem : BarButtonItem { }
}
