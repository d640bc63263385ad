using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Babylon
{
    partial class ExportToFileDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static T Place<T>(Control parent, T control, string text, int x, int y, int width, int height) where T : Control
        {
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            parent.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            Place(this, new LabelControl(), "Export:", 12, 15, 90, 13);
            this.filterImageComboBoxEdit = Place(this, new ImageComboBoxEdit(), "", 110, 12, 338, 20);
            Place(this, new LabelControl(), "Locales:", 12, 45, 90, 13);
            this.localesCheckedListBoxControl = Place(this, new CheckedListBoxControl(), "", 110, 45, 338, 110);
            this.localesCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.LocalesCheckedListBoxControl_ItemCheck);
            var groupControl = Place(this, new GroupControl(), "Strings to export", 12, 165, 436, 110);
            this.toBeTranslatedCheckEdit = Place(groupControl, new CheckEdit(), "To be translated", 10, 20, 135, 20);
            this.partiallyTranslatedCheckEdit = Place(groupControl, new CheckEdit(), "Partially translated", 150, 20, 135, 20);
            this.changedCheckEdit = Place(groupControl, new CheckEdit(), "Changed", 290, 20, 135, 20);
            this.translatedCheckEdit = Place(groupControl, new CheckEdit(), "Translated", 10, 48, 135, 20);
            this.doNotTranslateCheckEdit = Place(groupControl, new CheckEdit(), "Do not translate", 150, 48, 135, 20);
            this.autoTranslatedCheckEdit = Place(groupControl, new CheckEdit(), "Auto translated", 290, 48, 135, 20);
            this.toReviewCheckEdit = Place(groupControl, new CheckEdit(), "To review", 10, 76, 135, 20);
            this.errorCheckEdit = Place(groupControl, new CheckEdit(), "Error", 150, 76, 135, 20);
            this.approvedCheckEdit = Place(groupControl, new CheckEdit(), "Approved", 290, 76, 135, 20);
            foreach (CheckEdit checkEdit in groupControl.Controls)
            {
                checkEdit.Checked = true;
            }
            this.targetLabelControl = Place(this, new LabelControl(), "File:", 12, 288, 90, 13);
            this.targetButtonEdit = Place(this, new ButtonEdit(), "", 110, 285, 338, 20);
            this.targetButtonEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.targetButtonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.targetButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.TargetButtonEdit_ButtonClick);
            this.progressBarControl = Place(this, new ProgressBarControl(), "", 12, 318, 436, 18);
            this.exportButton = Place(this, new SimpleButton(), "Export", 292, 348, 75, 23);
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            this.closeButton = Place(this, new SimpleButton(), "Close", 373, 348, 75, 23);
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.saveFileDialog = new SaveFileDialog();
            this.saveFileDialog.DefaultExt = "xlsx";
            this.saveFileDialog.Filter = "MS Excel 2007 (*.xlsx)|*.xlsx|MS Excel 97-2003 (*.xls)|*.xls|CSV (*.csv)|*.csv";
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.AcceptButton = this.exportButton;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(460, 383);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export resource strings to MS Excel";
            this.Load += new System.EventHandler(this.ExportToFileDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ImageComboBoxEdit filterImageComboBoxEdit;
        private CheckedListBoxControl localesCheckedListBoxControl;
        private CheckEdit toBeTranslatedCheckEdit;
        private CheckEdit partiallyTranslatedCheckEdit;
        private CheckEdit changedCheckEdit;
        private CheckEdit translatedCheckEdit;
        private CheckEdit doNotTranslateCheckEdit;
        private CheckEdit autoTranslatedCheckEdit;
        private CheckEdit toReviewCheckEdit;
        private CheckEdit errorCheckEdit;
        private CheckEdit approvedCheckEdit;
        private LabelControl targetLabelControl;
        private ButtonEdit targetButtonEdit;
        private ProgressBarControl progressBarControl;
        private SimpleButton exportButton;
        private SimpleButton closeButton;
        private SaveFileDialog saveFileDialog;
        private FolderBrowserDialog folderBrowserDialog;
    }
}
