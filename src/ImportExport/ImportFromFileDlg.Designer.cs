namespace Babylon.ImportExport
{
    partial class ImportFromFileDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFromFileDlg));
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.selectFileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.localesCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.importInvariantCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.qualityStatusImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.qualityStatusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.autoTranslatedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.errorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.toReviewCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.approvedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.processedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.filterImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.filterImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.projectGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fileGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.resourceStringColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MessageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.errorLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.exportResultsButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogXliff = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFileButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localesCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importInvariantCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoTranslatedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toReviewCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // importButton
            // 
            this.importButton.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.importButton, "importButton");
            this.importButton.Name = "importButton";
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // progressBarControl
            // 
            resources.ApplyResources(this.progressBarControl, "progressBarControl");
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Properties.Step = 1;
            // 
            // selectFileButtonEdit
            // 
            resources.ApplyResources(this.selectFileButtonEdit, "selectFileButtonEdit");
            this.selectFileButtonEdit.Name = "selectFileButtonEdit";
            this.selectFileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.selectFileButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.selectFileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SelectFileButtonEdit_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "xlsx";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog_FileOk);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // localesCheckedListBoxControl
            // 
            this.localesCheckedListBoxControl.CheckOnClick = true;
            resources.ApplyResources(this.localesCheckedListBoxControl, "localesCheckedListBoxControl");
            this.localesCheckedListBoxControl.Name = "localesCheckedListBoxControl";
            this.localesCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.LocalesCheckedListBoxControl_ItemCheck);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.importInvariantCheckEdit);
            this.groupControl1.Controls.Add(this.qualityStatusImageComboBoxEdit);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.autoTranslatedCheckEdit);
            this.groupControl1.Controls.Add(this.errorCheckEdit);
            this.groupControl1.Controls.Add(this.toReviewCheckEdit);
            this.groupControl1.Controls.Add(this.approvedCheckEdit);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // importInvariantCheckEdit
            // 
            resources.ApplyResources(this.importInvariantCheckEdit, "importInvariantCheckEdit");
            this.importInvariantCheckEdit.Name = "importInvariantCheckEdit";
            this.importInvariantCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.importInvariantCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.importInvariantCheckEdit.Properties.Caption = resources.GetString("importInvariantCheckEdit.Properties.Caption");
            // 
            // qualityStatusImageComboBoxEdit
            // 
            resources.ApplyResources(this.qualityStatusImageComboBoxEdit, "qualityStatusImageComboBoxEdit");
            this.qualityStatusImageComboBoxEdit.Name = "qualityStatusImageComboBoxEdit";
            this.qualityStatusImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.qualityStatusImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("qualityStatusImageComboBoxEdit.Properties.Buttons"))))});
            this.qualityStatusImageComboBoxEdit.Properties.ImmediatePopup = true;
            this.qualityStatusImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("qualityStatusImageComboBoxEdit.Properties.Items"), resources.GetObject("qualityStatusImageComboBoxEdit.Properties.Items1"), ((int)(resources.GetObject("qualityStatusImageComboBoxEdit.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("qualityStatusImageComboBoxEdit.Properties.Items3"), resources.GetObject("qualityStatusImageComboBoxEdit.Properties.Items4"), ((int)(resources.GetObject("qualityStatusImageComboBoxEdit.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("qualityStatusImageComboBoxEdit.Properties.Items6"), resources.GetObject("qualityStatusImageComboBoxEdit.Properties.Items7"), ((int)(resources.GetObject("qualityStatusImageComboBoxEdit.Properties.Items8"))))});
            this.qualityStatusImageComboBoxEdit.Properties.SmallImages = this.qualityStatusImageCollection;
            // 
            // qualityStatusImageCollection
            // 
            this.qualityStatusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("qualityStatusImageCollection.ImageStream")));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // autoTranslatedCheckEdit
            // 
            resources.ApplyResources(this.autoTranslatedCheckEdit, "autoTranslatedCheckEdit");
            this.autoTranslatedCheckEdit.Name = "autoTranslatedCheckEdit";
            this.autoTranslatedCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.autoTranslatedCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.autoTranslatedCheckEdit.Properties.Caption = resources.GetString("autoTranslatedCheckEdit.Properties.Caption");
            this.autoTranslatedCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // errorCheckEdit
            // 
            resources.ApplyResources(this.errorCheckEdit, "errorCheckEdit");
            this.errorCheckEdit.Name = "errorCheckEdit";
            this.errorCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.errorCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.errorCheckEdit.Properties.Caption = resources.GetString("errorCheckEdit.Properties.Caption");
            this.errorCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // toReviewCheckEdit
            // 
            resources.ApplyResources(this.toReviewCheckEdit, "toReviewCheckEdit");
            this.toReviewCheckEdit.Name = "toReviewCheckEdit";
            this.toReviewCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.toReviewCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.toReviewCheckEdit.Properties.Caption = resources.GetString("toReviewCheckEdit.Properties.Caption");
            this.toReviewCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // approvedCheckEdit
            // 
            resources.ApplyResources(this.approvedCheckEdit, "approvedCheckEdit");
            this.approvedCheckEdit.Name = "approvedCheckEdit";
            this.approvedCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.approvedCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.approvedCheckEdit.Properties.Caption = resources.GetString("approvedCheckEdit.Properties.Caption");
            this.approvedCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // processedLabelControl
            // 
            resources.ApplyResources(this.processedLabelControl, "processedLabelControl");
            this.processedLabelControl.Name = "processedLabelControl";
            // 
            // filterImageCollection
            // 
            this.filterImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("filterImageCollection.ImageStream")));
            this.filterImageCollection.Images.SetKeyName(0, "node.png");
            this.filterImageCollection.Images.SetKeyName(1, "folder2_blue.png");
            this.filterImageCollection.Images.SetKeyName(2, "folder2_red.png");
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // filterImageComboBoxEdit
            // 
            resources.ApplyResources(this.filterImageComboBoxEdit, "filterImageComboBoxEdit");
            this.filterImageComboBoxEdit.Name = "filterImageComboBoxEdit";
            this.filterImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterImageComboBoxEdit.Properties.Buttons"))))});
            this.filterImageComboBoxEdit.Properties.SmallImages = this.filterImageCollection;
            // 
            // toolTipController
            // 
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ToolTipController_GetActiveObjectInfo);
            // 
            // gridControl
            // 
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ToolTipController = this.toolTipController;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.projectGridColumn,
            this.fileGridColumn,
            this.resourceStringColumn,
            this.MessageGridColumn});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsHint.ShowCellHints = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // projectGridColumn
            // 
            resources.ApplyResources(this.projectGridColumn, "projectGridColumn");
            this.projectGridColumn.FieldName = "ProjectFilename";
            this.projectGridColumn.Name = "projectGridColumn";
            // 
            // fileGridColumn
            // 
            resources.ApplyResources(this.fileGridColumn, "fileGridColumn");
            this.fileGridColumn.FieldName = "Filename";
            this.fileGridColumn.Name = "fileGridColumn";
            this.fileGridColumn.OptionsColumn.AllowEdit = false;
            this.fileGridColumn.OptionsColumn.AllowFocus = false;
            this.fileGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.fileGridColumn.OptionsColumn.AllowMove = false;
            // 
            // resourceStringColumn
            // 
            resources.ApplyResources(this.resourceStringColumn, "resourceStringColumn");
            this.resourceStringColumn.FieldName = "ResourceName";
            this.resourceStringColumn.Name = "resourceStringColumn";
            this.resourceStringColumn.OptionsColumn.AllowEdit = false;
            this.resourceStringColumn.OptionsColumn.AllowFocus = false;
            this.resourceStringColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.resourceStringColumn.OptionsColumn.AllowMove = false;
            // 
            // MessageGridColumn
            // 
            resources.ApplyResources(this.MessageGridColumn, "MessageGridColumn");
            this.MessageGridColumn.FieldName = "Message";
            this.MessageGridColumn.Name = "MessageGridColumn";
            this.MessageGridColumn.OptionsColumn.AllowEdit = false;
            this.MessageGridColumn.OptionsColumn.AllowFocus = false;
            this.MessageGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.MessageGridColumn.OptionsColumn.AllowMove = false;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // errorLabelControl
            // 
            resources.ApplyResources(this.errorLabelControl, "errorLabelControl");
            this.errorLabelControl.Name = "errorLabelControl";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // exportResultsButton
            // 
            resources.ApplyResources(this.exportResultsButton, "exportResultsButton");
            this.exportResultsButton.Appearance.Options.UseFont = true;
            this.exportResultsButton.Name = "exportResultsButton";
            this.exportResultsButton.Click += new System.EventHandler(this.ExportResultsButton_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.FileName = "results.csv";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialogXliff
            // 
            this.openFileDialogXliff.DefaultExt = "xliff";
            resources.ApplyResources(this.openFileDialogXliff, "openFileDialogXliff");
            // 
            // ImportFromFileDlg
            // 
            this.AcceptButton = this.importButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.exportResultsButton);
            this.Controls.Add(this.errorLabelControl);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.filterImageComboBoxEdit);
            this.Controls.Add(this.processedLabelControl);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.localesCheckedListBoxControl);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.selectFileButtonEdit);
            this.Controls.Add(this.progressBarControl);
            this.Controls.Add(this.importButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportFromFileDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ImportFromFileDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFileButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localesCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importInvariantCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoTranslatedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toReviewCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton importButton;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraEditors.ButtonEdit selectFileButtonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckedListBoxControl localesCheckedListBoxControl;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit toReviewCheckEdit;
        private DevExpress.XtraEditors.CheckEdit approvedCheckEdit;
        private DevExpress.XtraEditors.CheckEdit autoTranslatedCheckEdit;
        private DevExpress.XtraEditors.CheckEdit errorCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageComboBoxEdit qualityStatusImageComboBoxEdit;
        private DevExpress.Utils.ImageCollection qualityStatusImageCollection;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl processedLabelControl;
        private DevExpress.XtraEditors.CheckEdit importInvariantCheckEdit;
        private DevExpress.Utils.ImageCollection filterImageCollection;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ImageComboBoxEdit filterImageComboBoxEdit;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn projectGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn fileGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MessageGridColumn;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Columns.GridColumn resourceStringColumn;
        private DevExpress.XtraEditors.LabelControl errorLabelControl;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton exportResultsButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialogXliff;
    }
}
