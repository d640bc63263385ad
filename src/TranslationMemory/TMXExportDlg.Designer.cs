namespace Babylon.TranslationMemory
{
    partial class TMXExportDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TMXExportDlg));
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.sourceDeselectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.sourceSelectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.sourceLocalesCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetDeselectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.targetSelectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.exportLocalesCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.exportButton = new DevExpress.XtraEditors.SimpleButton();
            this.filterImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.selectFileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceLocalesCheckedListBoxControl)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportLocalesCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFileButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.sourceDeselectAllSimpleButton);
            this.groupControl1.Controls.Add(this.sourceSelectAllSimpleButton);
            this.groupControl1.Controls.Add(this.sourceLocalesCheckedListBoxControl);
            this.groupControl1.Controls.Add(this.targetDeselectAllSimpleButton);
            this.groupControl1.Controls.Add(this.targetSelectAllSimpleButton);
            this.groupControl1.Controls.Add(this.exportLocalesCheckedListBoxControl);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // sourceDeselectAllSimpleButton
            // 
            resources.ApplyResources(this.sourceDeselectAllSimpleButton, "sourceDeselectAllSimpleButton");
            this.sourceDeselectAllSimpleButton.Name = "sourceDeselectAllSimpleButton";
            this.sourceDeselectAllSimpleButton.Click += new System.EventHandler(this.sourceDeselectAllSimpleButton_Click);
            // 
            // sourceSelectAllSimpleButton
            // 
            resources.ApplyResources(this.sourceSelectAllSimpleButton, "sourceSelectAllSimpleButton");
            this.sourceSelectAllSimpleButton.Name = "sourceSelectAllSimpleButton";
            this.sourceSelectAllSimpleButton.Click += new System.EventHandler(this.sourceSelectAllSimpleButton_Click);
            // 
            // sourceLocalesCheckedListBoxControl
            // 
            this.sourceLocalesCheckedListBoxControl.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.sourceLocalesCheckedListBoxControl, "sourceLocalesCheckedListBoxControl");
            this.sourceLocalesCheckedListBoxControl.Name = "sourceLocalesCheckedListBoxControl";
            this.sourceLocalesCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.sourceLocalesCheckedListBoxControl_ItemCheck);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllToolStripMenuItem,
            this.uncheckAllToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // checkAllToolStripMenuItem
            // 
            resources.ApplyResources(this.checkAllToolStripMenuItem, "checkAllToolStripMenuItem");
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
            // 
            // uncheckAllToolStripMenuItem
            // 
            resources.ApplyResources(this.uncheckAllToolStripMenuItem, "uncheckAllToolStripMenuItem");
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
            // 
            // targetDeselectAllSimpleButton
            // 
            resources.ApplyResources(this.targetDeselectAllSimpleButton, "targetDeselectAllSimpleButton");
            this.targetDeselectAllSimpleButton.Name = "targetDeselectAllSimpleButton";
            this.targetDeselectAllSimpleButton.Click += new System.EventHandler(this.deselectAllSimpleButton_Click);
            // 
            // targetSelectAllSimpleButton
            // 
            resources.ApplyResources(this.targetSelectAllSimpleButton, "targetSelectAllSimpleButton");
            this.targetSelectAllSimpleButton.Name = "targetSelectAllSimpleButton";
            this.targetSelectAllSimpleButton.Click += new System.EventHandler(this.selectAllSimpleButton_Click);
            // 
            // exportLocalesCheckedListBoxControl
            // 
            this.exportLocalesCheckedListBoxControl.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.exportLocalesCheckedListBoxControl, "exportLocalesCheckedListBoxControl");
            this.exportLocalesCheckedListBoxControl.Name = "exportLocalesCheckedListBoxControl";
            this.exportLocalesCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.exportLocalesCheckedListBoxControl_ItemCheck);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // exportButton
            // 
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.Name = "exportButton";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // filterImageCollection
            // 
            this.filterImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("filterImageCollection.ImageStream")));
            this.filterImageCollection.Images.SetKeyName(0, "node.png");
            this.filterImageCollection.Images.SetKeyName(1, "folder2_blue.png");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // selectFileButtonEdit
            // 
            resources.ApplyResources(this.selectFileButtonEdit, "selectFileButtonEdit");
            this.selectFileButtonEdit.Name = "selectFileButtonEdit";
            this.selectFileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.selectFileButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.selectFileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.selectFileButtonEdit_ButtonClick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "tmx";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.SupportMultiDottedExtensions = true;
            // 
            // TMXExportDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.selectFileButtonEdit);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TMXExportDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.TMXExportDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceLocalesCheckedListBoxControl)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exportLocalesCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFileButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckedListBoxControl exportLocalesCheckedListBoxControl;
        private DevExpress.XtraEditors.SimpleButton exportButton;
        private DevExpress.Utils.ImageCollection filterImageCollection;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton targetDeselectAllSimpleButton;
        private DevExpress.XtraEditors.SimpleButton targetSelectAllSimpleButton;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit selectFileButtonEdit;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraEditors.CheckedListBoxControl sourceLocalesCheckedListBoxControl;
        private DevExpress.XtraEditors.SimpleButton sourceDeselectAllSimpleButton;
        private DevExpress.XtraEditors.SimpleButton sourceSelectAllSimpleButton;
    }
}
