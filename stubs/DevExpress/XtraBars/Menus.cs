// Stand-in for DevExpress.XtraBars PopupMenu, BarManager and BarDockControl, built on plain Windows Forms
// (ContextMenuStrip), written for this program.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;

        public PopupMenu() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        // Shows the links as a context menu at a screen position.
        public void ShowPopup(Point screenPosition)
        {
            menu ??= new ContextMenuStrip();
            BarLinks.Fill(menu.Items, ItemLinks, true);
            menu.Show(screenPosition);
        }
        public void ShowPopup(BarManager manager, Point screenPosition) => ShowPopup(screenPosition);
        public void HidePopup() => menu?.Close();

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public DxCollection<BarDockControl> DockControls { get; } = new DxCollection<BarDockControl>();
        public DxCollection<BarItem> Items { get; } = new DxCollection<BarItem>();
        public Control Form { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }

        // Bar layouts are not customizable here: saving writes a marker, restoring accepts it and changes nothing.
        internal static void WriteMarker(Stream stream)
        {
            var bytes = Encoding.UTF8.GetBytes("<BarLayout />");
            stream.Write(bytes, 0, bytes.Length);
        }
        public void SaveLayoutToStream(Stream stream) => WriteMarker(stream);
        public void RestoreLayoutFromStream(Stream stream) { }
        public void SaveToStream(Stream stream) => WriteMarker(stream);
        public void RestoreFromStream(Stream stream) { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }
}
