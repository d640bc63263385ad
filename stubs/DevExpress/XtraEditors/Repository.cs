// Stand-in for the DevExpress.XtraEditors.Repository "Properties" objects (RepositoryItem and its editor-specific kinds),
// built on plain Windows Forms, written for this program. An item either belongs to one editor (OwnerEdit)
// and hands its settings on to it, or stands alone as a grid column / bar item editor.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
    internal interface IDxEdit { void ApplyProperties(); }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal Control OwnerEdit;
        protected void Changed() => (OwnerEdit as IDxEdit)?.ApplyProperties();
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public event EventHandler EditValueChanged;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;
        public char PasswordChar { get => passwordChar; set { passwordChar = value; Changed(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;
        public bool AcceptsReturn { get; set; } = true;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; Changed(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => Changed(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; Changed(); } }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        bool sorted;
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        internal virtual IList ItemList => Items;
        public bool Sorted { get => sorted; set { sorted = value; Changed(); } }
        public bool ImmediatePopup { get; set; }
        public void BeginUpdate() => (OwnerEdit as ComboBox)?.BeginUpdate();
        public void EndUpdate() => (OwnerEdit as ComboBox)?.EndUpdate();
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox { }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        internal override IList ItemList => Items;
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public bool HotTrackItems { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        bool autoWidth;
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public bool AutoWidth { get => autoWidth; set { autoWidth = value; Changed(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => Changed(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureBoxSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        public string Caption { get => OwnerEdit?.Text; set { if (OwnerEdit != null) OwnerEdit.Text = value; } }
    }

    // Properties of ProgressBarControl: range and step live on the ProgressBar itself.
    public class RepositoryItemProgressBar : RepositoryItem
    {
        ProgressBar Bar => (ProgressBar)OwnerEdit;
        public int Minimum { get => Bar.Minimum; set => Bar.Minimum = value; }
        public int Maximum { get => Bar.Maximum; set => Bar.Maximum = value; }
        public int Step { get => Bar.Step; set => Bar.Step = value; }
        public bool PercentView { get; set; }
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public class RepositoryItemCollection : DxCollection<RepositoryItem> { }
}
