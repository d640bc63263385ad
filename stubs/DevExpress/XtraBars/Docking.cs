// Stand-in for DevExpress.XtraBars.Docking (DockManager, DockPanel, ControlContainer), built on plain Windows Forms,
// written for this program. A DockPanel is a Panel docked on its manager's form next to a Splitter, with a caption bar
// (text, auto-hide and close buttons). AutoHide collapses the panel to its caption bar; DockAsTab puts panels on the
// tabs of a container DockPanel (which has no ControlContainer). The layout saved by SaveLayoutToStream (XML: each
// panel's ID, visibility and size) is applied by RestoreLayoutFromStream to the panels with those IDs, at once and
// again at EndUpdate, so panels created after the restore (as the program does) get their saved state.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum SizingSide { HorizontalTopLeft, HorizontalBottomRight, VerticalTopLeft, VerticalBottomRight }

    public class StartSizingEventArgs : CancelEventArgs
    {
        public StartSizingEventArgs(DockPanel panel, SizingSide side) { Panel = panel; SizingSide = side; }
        public DockPanel Panel { get; }
        public SizingSide SizingSide { get; }
    }
    public delegate void StartSizingEventHandler(object sender, StartSizingEventArgs e);

    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility) { Panel = panel; Visibility = visibility; OldVisibility = oldVisibility; }
        public DockPanel Panel { get; }
        public DockVisibility Visibility { get; }
        public DockVisibility OldVisibility { get; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class DockPanelOptions
    {
        public bool AllowDockAsTabbedDocument { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public class DockPanel : Panel
    {
        const int CaptionHeight = 22;
        readonly Panel caption = new Panel { Dock = DockStyle.Top, Height = CaptionHeight, BackColor = SystemColors.ActiveCaption };
        readonly Label captionText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ActiveCaptionText };
        readonly Button pinButton = new Button { Dock = DockStyle.Right, Width = CaptionHeight, FlatStyle = FlatStyle.Flat, TabStop = false };
        readonly Button closeButton = new Button { Dock = DockStyle.Right, Width = CaptionHeight, FlatStyle = FlatStyle.Flat, TabStop = false, Text = "×" };
        DockingStyle dock = DockingStyle.Float;
        DockVisibility visibility = DockVisibility.Visible;
        int expandedSize;
        internal DockManager manager;
        internal Splitter splitter;
        internal TabPage tabPage;
        internal TabControl tabControl;

        public DockPanel()
        {
            caption.Controls.Add(captionText);
            caption.Controls.Add(pinButton);
            caption.Controls.Add(closeButton);
            Controls.Add(caption);
            pinButton.Click += (s, e) => Visibility = visibility == DockVisibility.AutoHide ? DockVisibility.Visible : DockVisibility.AutoHide;
            closeButton.Click += (s, e) => Visibility = DockVisibility.Hidden;
            captionText.Click += (s, e) => { if (visibility == DockVisibility.AutoHide) Visibility = DockVisibility.Visible; };
            UpdateCaption();
        }

        protected override ControlCollection CreateControlsInstance() => new PanelControls(this);

        // Controls added to a panel that has a ControlContainer go into the container, as in DevExpress.
        class PanelControls : ControlCollection
        {
            readonly DockPanel panel;
            public PanelControls(DockPanel owner) : base(owner) { panel = owner; }
            public override void Add(Control value)
            {
                var container = panel.ControlContainer;
                if (container == null || value is ControlContainer || value == panel.caption) { base.Add(value); panel.CaptionOnTop(); }
                else container.Controls.Add(value);
            }
            public override void Remove(Control value)
            {
                if (Contains(value)) base.Remove(value); else panel.ControlContainer?.Controls.Remove(value);
            }
        }

        void CaptionOnTop() { if (Controls.Contains(caption)) Controls.SetChildIndex(caption, Controls.Count - 1); }

        void UpdateCaption()
        {
            captionText.Text = Text;
            pinButton.Text = visibility == DockVisibility.AutoHide ? "+" : "-";
            pinButton.Visible = Options.ShowAutoHideButton && tabPage == null;
            closeButton.Visible = Options.ShowCloseButton;
        }

        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size FloatSize { get; set; }
        public bool FloatVertical { get; set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockManager DockManager => manager;
        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();
        public event VisibilityChangedEventHandler VisibilityChanged;

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; UpdateCaption(); if (tabPage != null) tabPage.Text = value; }
        }

        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                base.Dock = ToDockStyle(value);
                // a panel attached before its Dock is set (designer order) is still Float: a splitter takes only a side
                if (splitter != null && value != DockingStyle.Float && value != DockingStyle.Fill) splitter.Dock = base.Dock;
            }
        }

        internal static DockStyle ToDockStyle(DockingStyle d) =>
            d == DockingStyle.Top ? DockStyle.Top : d == DockingStyle.Bottom ? DockStyle.Bottom : d == DockingStyle.Left ? DockStyle.Left :
            d == DockingStyle.Right ? DockStyle.Right : d == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;

        bool Horizontal => dock == DockingStyle.Left || dock == DockingStyle.Right;
        internal int ExpandedSize => visibility == DockVisibility.AutoHide ? expandedSize : Horizontal ? Width : Height;
        internal void SetExpandedSize(int size)
        {
            if (visibility == DockVisibility.AutoHide) expandedSize = size;
            else if (Horizontal) Width = size; else Height = size;
        }

        public DockVisibility Visibility
        {
            get => visibility;
            set
            {
                var old = visibility;
                if (old == value) return;
                if (value == DockVisibility.AutoHide && tabPage == null) expandedSize = Horizontal ? Width : Height;
                visibility = value;
                ApplyVisibility(old);
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value, old));
            }
        }

        void ApplyVisibility(DockVisibility old)
        {
            UpdateCaption();
            if (tabPage != null)
            {
                if (visibility == DockVisibility.Hidden) tabControl.TabPages.Remove(tabPage);
                else if (!tabControl.TabPages.Contains(tabPage)) tabControl.TabPages.Add(tabPage);
                return;
            }
            bool collapsed = visibility == DockVisibility.AutoHide;
            foreach (Control c in Controls) if (c != caption) c.Visible = !collapsed;
            if (collapsed) { if (Horizontal) Width = CaptionHeight + 2; else Height = CaptionHeight; }
            else if (old == DockVisibility.AutoHide && expandedSize > 0) SetExpandedSize(expandedSize);
            base.Visible = visibility != DockVisibility.Hidden;
            if (splitter != null) splitter.Visible = visibility == DockVisibility.Visible;
        }

        public new void Show()
        {
            Visibility = DockVisibility.Visible;
            (tabControl?.Parent as DockPanel)?.Show();
            if (tabPage != null && tabControl.TabPages.Contains(tabPage)) tabControl.SelectedTab = tabPage;
        }

        public void HideImmediately() { if (visibility == DockVisibility.AutoHide) ApplyVisibility(DockVisibility.AutoHide); }

        public void DockAsTab(DockPanel panel) => manager?.DockAsTab(this, panel);

        internal void PutOnTab(TabControl tabs)
        {
            Parent?.Controls.Remove(this);
            splitter?.Dispose();
            splitter = null;
            Dock = DockingStyle.Fill;
            tabControl = tabs;
            tabPage = new TabPage(Text);
            tabPage.Controls.Add(this);
            if (visibility == DockVisibility.AutoHide) { visibility = DockVisibility.Visible; ApplyVisibility(DockVisibility.AutoHide); }
            if (visibility != DockVisibility.Hidden) tabs.TabPages.Add(tabPage);
            UpdateCaption();
        }

        // The splitter that resizes the panel asks the manager's StartSizing first.
        internal class PanelSplitter : Splitter
        {
            readonly DockPanel panel;
            public PanelSplitter(DockPanel panel) { this.panel = panel; }
            protected override void OnMouseDown(MouseEventArgs e)
            {
                var side = panel.dock == DockingStyle.Left ? SizingSide.VerticalBottomRight : panel.dock == DockingStyle.Right ? SizingSide.VerticalTopLeft :
                           panel.dock == DockingStyle.Top ? SizingSide.HorizontalBottomRight : SizingSide.HorizontalTopLeft;
                var args = new StartSizingEventArgs(panel, side);
                panel.manager?.OnStartSizing(args);
                if (!args.Cancel) base.OnMouseDown(e);
            }
        }
    }

    public class DockManager : Component, ISupportInitialize
    {
        ContainerControl form;
        int updating;
        Dictionary<Guid, XElement> savedLayout;

        public DockManager() { RootPanels.CollectionChanged += (s, e) => AttachAll(); HiddenPanels.CollectionChanged += (s, e) => AttachAll(); }
        public DockManager(IContainer container) : this() { container?.Add(this); }
        public DockManager(ContainerControl form) : this() { Form = form; }

        public DxCollection<DockPanel> Panels { get; } = new DxCollection<DockPanel>();
        public DxCollection<DockPanel> RootPanels { get; } = new DxCollection<DockPanel>();
        public DxCollection<DockPanel> HiddenPanels { get; } = new DxCollection<DockPanel>();
        public DxCollection<string> TopZIndexControls { get; } = new DxCollection<string>();
        public event StartSizingEventHandler StartSizing;
        internal void OnStartSizing(StartSizingEventArgs e) => StartSizing?.Invoke(this, e);

        public ContainerControl Form
        {
            get => form;
            set
            {
                if (form != null) form.ControlAdded -= FormControlAdded;
                form = value;
                if (form != null) form.ControlAdded += FormControlAdded;
                AttachAll();
            }
        }

        public DockPanel ActivePanel
        {
            get => Panels.FirstOrDefault(p => p.ContainsFocus);
            set => value?.Show();
        }

        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel { ID = Guid.NewGuid() };
            panel.Controls.Add(new ControlContainer());
            panel.Dock = dock;
            Attach(panel);
            return panel;
        }

        void AttachAll() { foreach (var p in RootPanels.Concat(HiddenPanels)) Attach(p); }

        // A new panel goes inside the panels already docked; fill-docked controls stay innermost.
        void Attach(DockPanel panel)
        {
            panel.manager = this;
            if (!Panels.Contains(panel)) Panels.Add(panel);
            if (form == null || panel.Parent != null) return;
            form.Controls.Add(panel);
            form.Controls.SetChildIndex(panel, 0);
            panel.splitter = new DockPanel.PanelSplitter(panel) { Visible = panel.Visibility == DockVisibility.Visible };
            form.Controls.Add(panel.splitter);
            form.Controls.SetChildIndex(panel.splitter, 0);
            panel.Dock = panel.Dock;
            FillsInnermost();
        }

        void FillsInnermost()
        {
            if (form == null) return;
            foreach (var c in form.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.Fill && !(c is DockPanel)).ToList())
                form.Controls.SetChildIndex(c, 0);
        }

        void FormControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control.Dock == DockStyle.Fill && !(e.Control is DockPanel)) form.Controls.SetChildIndex(e.Control, 0);
        }

        internal void DockAsTab(DockPanel panel, DockPanel target)
        {
            var tabs = target.tabControl;
            if (tabs == null)
            {
                var host = new DockPanel { ID = Guid.NewGuid(), manager = this, Size = target.Size, Text = target.Text };
                host.Dock = target.Dock;
                tabs = new TabControl { Dock = DockStyle.Fill };
                host.Controls.Add(tabs);
                var parent = target.Parent;
                if (parent != null)
                {
                    int index = parent.Controls.GetChildIndex(target);
                    parent.Controls.Add(host);
                    parent.Controls.SetChildIndex(host, index);
                    host.splitter = target.splitter;
                    target.splitter = null;
                }
                Panels.Add(host);
                target.PutOnTab(tabs);
            }
            panel.PutOnTab(tabs);
        }

        public void BeginUpdate() { updating++; form?.SuspendLayout(); }

        public void EndUpdate()
        {
            if (updating > 0 && --updating == 0) ApplyLayout();
            form?.ResumeLayout(true);
        }

        public void Clear()
        {
            foreach (var p in Panels.ToList())
            {
                p.splitter?.Dispose();
                p.Parent?.Controls.Remove(p);
                p.Dispose();
            }
            Panels.Clear();
            RootPanels.Clear();
            HiddenPanels.Clear();
        }

        public void SaveLayoutToStream(Stream stream)
        {
            var doc = new XElement("DockLayout", Panels.Where(p => p.ControlContainer != null).Select(p =>
                new XElement("Panel", new XAttribute("ID", p.ID), new XAttribute("Visibility", p.Visibility), new XAttribute("Size", p.ExpandedSize))));
            doc.Save(stream);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            savedLayout = XElement.Load(stream).Elements("Panel").ToDictionary(e => new Guid((string)e.Attribute("ID")));
            if (updating == 0) ApplyLayout();
        }

        void ApplyLayout()
        {
            if (savedLayout == null) return;
            foreach (var p in Panels)
            {
                if (!savedLayout.TryGetValue(p.ID, out var e)) continue;
                p.SetExpandedSize((int)e.Attribute("Size"));
                p.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), (string)e.Attribute("Visibility"));
            }
        }

        public void BeginInit() { }
        public void EndInit() => FillsInnermost();
    }
}
