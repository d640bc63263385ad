// Stand-in for the simple DevExpress controls (LabelControl, SimpleButton, DropDownButton, PictureEdit,
// ProgressBarControl, HyperLinkEdit), built on plain Windows Forms, written for this program.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        LabelAutoSizeMode mode;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get => mode;
            set { mode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
    }

    // ImageOptions of a button: forwards to the Button's own image properties.
    public class SimpleButtonImageOptions
    {
        readonly Button owner;
        object list;
        int index = -1;
        ImageLocation location;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }
        public Image Image { get => owner.Image; set => owner.Image = value; }
        public object ImageList { get => list; set { list = value; owner.ImageList = ImageCollection.AsImageList(value); ImageIndex = index; } }
        // an index past the list shows no image (Mono's Button throws when it paints one)
        public int ImageIndex { get => index; set { index = value; owner.ImageIndex = value < (owner.ImageList?.Images.Count ?? 0) ? value : -1; } }
        public ImageLocation Location
        {
            get => location;
            set { location = value; if (Enum.TryParse(value.ToString(), out ContentAlignment a)) owner.ImageAlign = a; }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { ImageOptions = new SimpleButtonImageOptions(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; }
        public bool AllowFocus { get; set; } = true;
        public string ToolTip { get; set; }
    }

    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public object MenuManager { get; set; }
        public void ShowDropDown() => (DropDownControl as PopupMenu)?.ShowPopup(PointToScreen(new Point(0, Height)));
    }

    public class PictureEdit : PictureBox
    {
        object value;
        public PictureEdit() { Properties = new RepositoryItemPictureEdit { OwnerEdit = this }; SizeMode = PictureBoxSizeMode.Zoom; }
        public RepositoryItemPictureEdit Properties { get; }
        public object EditValue
        {
            get => value ?? Image;
            set
            {
                this.value = value;
                if (value is Image img) Image = img;
                else if (value is byte[] bytes) Image = Image.FromStream(new System.IO.MemoryStream(bytes));
            }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { OwnerEdit = this }; }
        public RepositoryItemProgressBar Properties { get; }
        public int Position { get => Value; set => Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
    }

    public class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit() { Properties = new RepositoryItemHyperLinkEdit { OwnerEdit = this }; }
        public RepositoryItemHyperLinkEdit Properties { get; }
        public object EditValue { get; set; }

        // Opens the link target, as the DevExpress editor does on a click.
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            var target = EditValue?.ToString() ?? Text;
            try { if (!string.IsNullOrWhiteSpace(target)) Process.Start(target); } catch (Exception) { }
        }
    }
}
