// Stand-in for DevExpress.XtraBars.Ribbon (RibbonControl, RibbonPage, RibbonPageGroup, RibbonStatusBar, RibbonForm),
// built on plain Windows Forms, written for this program.
// The ribbon is shown as a MenuStrip (the application menu, then one menu per visible page holding its visible
// groups' items, then the quick-access and page-header items) over a ToolStrip with the items of the selected page.
// Opening a page's menu selects that page. Item shortcuts (ItemShortcut) are handled by RibbonForm.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public bool ShowCustomizationMenu { get; set; } = true;
    }
    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonPageGroup : Component
    {
        bool visible = true;
        internal RibbonPage Page;
        public RibbonPageGroup() { ItemLinks.CollectionChanged += (s, e) => Page?.Ribbon?.Invalidate(); }
        public string Text { get; set; }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public bool AllowTextClipping { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool Visible { get => visible; set { visible = value; Page?.Ribbon?.Invalidate(); } }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPage : Component
    {
        bool visible = true;
        string text;
        internal RibbonControl Ribbon;
        public RibbonPage()
        {
            Groups.CollectionChanged += (s, e) => { foreach (var g in Groups) g.Page = this; Ribbon?.Invalidate(); };
        }
        public string Text { get => text; set { text = value; Ribbon?.Invalidate(); } }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Invalidate(); } }
        public DxCollection<RibbonPageGroup> Groups { get; } = new DxCollection<RibbonPageGroup>();
    }

    public class RibbonPageCategory : Component
    {
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
        public void SaveLayoutToStream(Stream stream) => BarManager.WriteMarker(stream);
        public void RestoreLayoutFromStream(Stream stream) { }
    }

    public class RibbonApplicationButtonImageOptions
    {
        public Image Image { get; set; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Top };
        readonly ToolStrip toolbar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
        RibbonPage selectedPage;
        string appCaption, docCaption;
        bool pending;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Controls.Add(toolbar);
            Controls.Add(menu);
            Pages.CollectionChanged += (s, e) => { foreach (var p in Pages) p.Ribbon = this; Invalidate(); };
            Items.CollectionChanged += (s, e) => { foreach (var i in Items) i.ImageLookup = LookupImage; };
            QuickToolbarItemLinks.CollectionChanged += (s, e) => Invalidate();
            PageHeaderItemLinks.CollectionChanged += (s, e) => Invalidate();
        }

        public DxCollection<RibbonPage> Pages { get; } = new DxCollection<RibbonPage>();
        public DxCollection<RibbonPageCategory> PageCategories { get; } = new DxCollection<RibbonPageCategory>();
        public DxCollection<BarItem> Items { get; } = new DxCollection<BarItem>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarItemLinkCollection QuickToolbarItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public BarManager Manager { get; } = new BarManager();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonExpandCollapseItem ExpandCollapseItem { get; } = new RibbonExpandCollapseItem();
        public RibbonApplicationButtonImageOptions ApplicationButtonImageOptions { get; } = new RibbonApplicationButtonImageOptions();
        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public string ApplicationButtonText { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu { add { } remove { } }  // no customization menu to offer

        public RibbonPage SelectedPage
        {
            get => selectedPage ?? Pages.FirstOrDefault(p => p.Visible);
            set { selectedPage = value; Invalidate(); }
        }

        // The window title is "document - application", as on a DevExpress ribbon form.
        public string ApplicationCaption { get => appCaption; set { appCaption = value; UpdateTitle(); } }
        public string ApplicationDocumentCaption { get => docCaption; set { docCaption = value; UpdateTitle(); } }
        void UpdateTitle()
        {
            var form = FindForm();
            if (form != null && appCaption != null) form.Text = string.IsNullOrEmpty(docCaption) ? appCaption : docCaption + " - " + appCaption;
        }

        Image LookupImage(int index) => index < 0 ? null : (Images as ImageCollection)?.Images[index];

        internal new void Invalidate()
        {
            if (!IsHandleCreated || pending) return;
            pending = true;
            BeginInvoke((Action)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); UpdateTitle(); }

        // Posted: it may run after the form is closed and disposed.
        void Rebuild()
        {
            pending = false;
            if (IsDisposed) return;
            foreach (var old in menu.Items.Cast<ToolStripItem>().ToList()) old.Dispose();
            menu.Items.Clear();
            if (ApplicationButtonDropDownControl is PopupMenu app)
            {
                var appItem = new ToolStripMenuItem(ApplicationButtonText ?? "File") { Image = ApplicationButtonImageOptions.Image };
                BarLinks.Attach(appItem, () => app.ItemLinks);
                menu.Items.Add(appItem);
            }
            foreach (var page in Pages.Where(p => p.Visible))
            {
                var pageItem = new ToolStripMenuItem(page.Text ?? page.Name);
                var p = page;
                BarLinks.Attach(pageItem, () => PageLinks(p));
                pageItem.DropDownOpening += (s, e) => { if (selectedPage != p) { selectedPage = p; FillToolbar(); } };
                menu.Items.Add(pageItem);
            }
            foreach (var link in QuickToolbarItemLinks.Concat(PageHeaderItemLinks).Where(l => l.Item.IsVisible))
                menu.Items.Add(link.Item.CreateView(true, link));
            FillToolbar();
            UpdateTitle();
        }

        void FillToolbar()
        {
            var page = SelectedPage;
            BarLinks.Fill(toolbar.Items, page == null || !page.Visible ? Enumerable.Empty<BarItemLink>() : PageLinks(page), false);
            toolbar.Visible = toolbar.Items.Count > 0;
        }

        // The toolbar wraps its items onto more rows as the width shrinks: the ribbon follows its height.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Height = menu.Height + (toolbar.Visible ? toolbar.Height : 0);
        }

        // The links of a page's visible groups, each group starting a new section.
        static IEnumerable<BarItemLink> PageLinks(RibbonPage page) =>
            page.Groups.Where(g => g.Visible).SelectMany(g => g.ItemLinks.Select((l, i) => new BarItemLink(l.Item) { BeginGroup = i == 0 || l.BeginGroup }));

        internal bool ProcessShortcut(Keys keys)
        {
            var item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == keys && i.Enabled && i.IsVisible);
            item?.PerformClick();
            return item != null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            ItemLinks.CollectionChanged += (s, e) => BarLinks.Fill(Items, ItemLinks, false);
        }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }

        // Groups may get their items after they are linked here: the bar is filled again when it is shown.
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); BarLinks.Fill(Items, ItemLinks, false); }
    }

    public class RibbonForm : XtraForm
    {
        RibbonControl ribbon;
        RibbonStatusBar statusBar;

        public RibbonControl Ribbon
        {
            get => ribbon;
            set { ribbon = value; if (value != null) value.Dock = DockStyle.Top; }
        }

        public RibbonStatusBar StatusBar
        {
            get => statusBar;
            set { statusBar = value; if (value != null) value.Dock = DockStyle.Bottom; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) =>
            (ribbon != null && ribbon.ProcessShortcut(keyData)) || base.ProcessCmdKey(ref msg, keyData);
    }
}
