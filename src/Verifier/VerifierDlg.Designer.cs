namespace Babylon.Verifier
{
	partial class VerifierDlg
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
			this.stringFormatCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.stringFormatComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.regexTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.punctuationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.spacingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.menuShortcutCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.stringLengthCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.maxLengthTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.consistencyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.verifyButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
			this.resultLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.localeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.itemGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.messageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// stringFormatCheckEdit
			// 
			this.stringFormatCheckEdit.Location = new System.Drawing.Point(12, 12);
			this.stringFormatCheckEdit.Name = "stringFormatCheckEdit";
			this.stringFormatCheckEdit.Properties.Caption = "String format";
			this.stringFormatCheckEdit.Size = new System.Drawing.Size(240, 20);
			this.stringFormatCheckEdit.Checked = true;
			this.stringFormatCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// stringFormatComboBoxEdit
			// 
			this.stringFormatComboBoxEdit.Location = new System.Drawing.Point(260, 11);
			this.stringFormatComboBoxEdit.Name = "stringFormatComboBoxEdit";
			this.stringFormatComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.stringFormatComboBoxEdit.Size = new System.Drawing.Size(180, 20);
			this.stringFormatComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// regexTextEdit
			// 
			this.regexTextEdit.Location = new System.Drawing.Point(448, 11);
			this.regexTextEdit.Name = "regexTextEdit";
			this.regexTextEdit.Size = new System.Drawing.Size(180, 20);
			// 
			// punctuationCheckEdit
			// 
			this.punctuationCheckEdit.Location = new System.Drawing.Point(12, 38);
			this.punctuationCheckEdit.Name = "punctuationCheckEdit";
			this.punctuationCheckEdit.Properties.Caption = "Punctuation at the end";
			this.punctuationCheckEdit.Size = new System.Drawing.Size(240, 20);
			this.punctuationCheckEdit.Checked = true;
			// 
			// spacingCheckEdit
			// 
			this.spacingCheckEdit.Location = new System.Drawing.Point(12, 64);
			this.spacingCheckEdit.Name = "spacingCheckEdit";
			this.spacingCheckEdit.Properties.Caption = "Spacing at beginning and end";
			this.spacingCheckEdit.Size = new System.Drawing.Size(240, 20);
			this.spacingCheckEdit.Checked = true;
			// 
			// menuShortcutCheckEdit
			// 
			this.menuShortcutCheckEdit.Location = new System.Drawing.Point(12, 90);
			this.menuShortcutCheckEdit.Name = "menuShortcutCheckEdit";
			this.menuShortcutCheckEdit.Properties.Caption = "Unique menu shortcuts";
			this.menuShortcutCheckEdit.Size = new System.Drawing.Size(240, 20);
			this.menuShortcutCheckEdit.Checked = true;
			// 
			// stringLengthCheckEdit
			// 
			this.stringLengthCheckEdit.Location = new System.Drawing.Point(12, 116);
			this.stringLengthCheckEdit.Name = "stringLengthCheckEdit";
			this.stringLengthCheckEdit.Properties.Caption = "Maximum length (% of invariant)";
			this.stringLengthCheckEdit.Size = new System.Drawing.Size(240, 20);
			this.stringLengthCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// maxLengthTextEdit
			// 
			this.maxLengthTextEdit.Location = new System.Drawing.Point(260, 115);
			this.maxLengthTextEdit.Name = "maxLengthTextEdit";
			this.maxLengthTextEdit.Size = new System.Drawing.Size(60, 20);
			// 
			// consistencyCheckEdit
			// 
			this.consistencyCheckEdit.Location = new System.Drawing.Point(12, 142);
			this.consistencyCheckEdit.Name = "consistencyCheckEdit";
			this.consistencyCheckEdit.Properties.Caption = "Consistent translations";
			this.consistencyCheckEdit.Size = new System.Drawing.Size(240, 20);
			this.consistencyCheckEdit.Checked = true;
			// 
			// verifyButton
			// 
			this.verifyButton.Location = new System.Drawing.Point(472, 140);
			this.verifyButton.Name = "verifyButton";
			this.verifyButton.Size = new System.Drawing.Size(75, 23);
			this.verifyButton.Text = "Verify";
			this.verifyButton.Click += new System.EventHandler(this.verifyButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(553, 140);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			// 
			// progressBarControl
			// 
			this.progressBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBarControl.Location = new System.Drawing.Point(12, 170);
			this.progressBarControl.Name = "progressBarControl";
			this.progressBarControl.Size = new System.Drawing.Size(616, 18);
			// 
			// resultLabelControl
			// 
			this.resultLabelControl.Location = new System.Drawing.Point(12, 194);
			this.resultLabelControl.Name = "resultLabelControl";
			this.resultLabelControl.Size = new System.Drawing.Size(616, 14);
			// 
			// gridControl
			// 
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl.Location = new System.Drawing.Point(12, 214);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(616, 254);
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.localeGridColumn,
			this.itemGridColumn,
			this.messageGridColumn});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			// 
			// localeGridColumn
			// 
			this.localeGridColumn.Caption = "Locale";
			this.localeGridColumn.FieldName = "Locale";
			this.localeGridColumn.Name = "localeGridColumn";
			this.localeGridColumn.Visible = true;
			this.localeGridColumn.VisibleIndex = 0;
			this.localeGridColumn.Width = 60;
			// 
			// itemGridColumn
			// 
			this.itemGridColumn.Caption = "Item";
			this.itemGridColumn.FieldName = "ItemName";
			this.itemGridColumn.Name = "itemGridColumn";
			this.itemGridColumn.Visible = true;
			this.itemGridColumn.VisibleIndex = 1;
			this.itemGridColumn.Width = 200;
			// 
			// messageGridColumn
			// 
			this.messageGridColumn.Caption = "Error";
			this.messageGridColumn.FieldName = "Message";
			this.messageGridColumn.Name = "messageGridColumn";
			this.messageGridColumn.Visible = true;
			this.messageGridColumn.VisibleIndex = 2;
			this.messageGridColumn.Width = 350;
			// 
			// VerifierDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.resultLabelControl);
			this.Controls.Add(this.progressBarControl);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.verifyButton);
			this.Controls.Add(this.consistencyCheckEdit);
			this.Controls.Add(this.maxLengthTextEdit);
			this.Controls.Add(this.stringLengthCheckEdit);
			this.Controls.Add(this.menuShortcutCheckEdit);
			this.Controls.Add(this.spacingCheckEdit);
			this.Controls.Add(this.punctuationCheckEdit);
			this.Controls.Add(this.regexTextEdit);
			this.Controls.Add(this.stringFormatComboBoxEdit);
			this.Controls.Add(this.stringFormatCheckEdit);
			this.MinimizeBox = false;
			this.Name = "VerifierDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Verify translations";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VerifierDlg_FormClosing);
			this.Load += new System.EventHandler(this.VerifierDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.CheckEdit stringFormatCheckEdit;
		private DevExpress.XtraEditors.ComboBoxEdit stringFormatComboBoxEdit;
		private DevExpress.XtraEditors.TextEdit regexTextEdit;
		private DevExpress.XtraEditors.CheckEdit punctuationCheckEdit;
		private DevExpress.XtraEditors.CheckEdit spacingCheckEdit;
		private DevExpress.XtraEditors.CheckEdit menuShortcutCheckEdit;
		private DevExpress.XtraEditors.CheckEdit stringLengthCheckEdit;
		private DevExpress.XtraEditors.TextEdit maxLengthTextEdit;
		private DevExpress.XtraEditors.CheckEdit consistencyCheckEdit;
		private DevExpress.XtraEditors.SimpleButton verifyButton;
		private DevExpress.XtraEditors.SimpleButton closeButton;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
		private DevExpress.XtraEditors.LabelControl resultLabelControl;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn localeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn itemGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn messageGridColumn;
	}
}
