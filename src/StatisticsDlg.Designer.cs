namespace Babylon
{
	partial class StatisticsDlg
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
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.scopeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.localeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.stringCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.wordCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.charCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.charCountNoWhiteSpaceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toBeTranslatedCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.translatedCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.changedCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.autoTranslatedCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toReviewCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.errorCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.approvedCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 15);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(60, 14);
			this.labelControl1.Text = "Statistics of:";
			// 
			// scopeComboBoxEdit
			// 
			this.scopeComboBoxEdit.Location = new System.Drawing.Point(80, 12);
			this.scopeComboBoxEdit.Name = "scopeComboBoxEdit";
			this.scopeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.scopeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
			this.scopeComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.scopeComboBoxEdit_SelectedIndexChanged);
			// 
			// gridControl
			// 
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl.Location = new System.Drawing.Point(12, 40);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(856, 280);
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.localeGridColumn,
			this.stringCountGridColumn,
			this.wordCountGridColumn,
			this.charCountGridColumn,
			this.charCountNoWhiteSpaceGridColumn,
			this.toBeTranslatedCountGridColumn,
			this.translatedCountGridColumn,
			this.changedCountGridColumn,
			this.autoTranslatedCountGridColumn,
			this.toReviewCountGridColumn,
			this.errorCountGridColumn,
			this.approvedCountGridColumn});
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
			this.localeGridColumn.Width = 70;
			// 
			// stringCountGridColumn
			// 
			this.stringCountGridColumn.Caption = "Strings";
			this.stringCountGridColumn.FieldName = "StringCount";
			this.stringCountGridColumn.Name = "stringCountGridColumn";
			this.stringCountGridColumn.Visible = true;
			this.stringCountGridColumn.VisibleIndex = 1;
			this.stringCountGridColumn.Width = 60;
			// 
			// wordCountGridColumn
			// 
			this.wordCountGridColumn.Caption = "Words";
			this.wordCountGridColumn.FieldName = "WordCount";
			this.wordCountGridColumn.Name = "wordCountGridColumn";
			this.wordCountGridColumn.Visible = true;
			this.wordCountGridColumn.VisibleIndex = 2;
			this.wordCountGridColumn.Width = 60;
			// 
			// charCountGridColumn
			// 
			this.charCountGridColumn.Caption = "Characters";
			this.charCountGridColumn.FieldName = "CharCount";
			this.charCountGridColumn.Name = "charCountGridColumn";
			this.charCountGridColumn.Visible = true;
			this.charCountGridColumn.VisibleIndex = 3;
			this.charCountGridColumn.Width = 70;
			// 
			// charCountNoWhiteSpaceGridColumn
			// 
			this.charCountNoWhiteSpaceGridColumn.Caption = "Characters without spaces";
			this.charCountNoWhiteSpaceGridColumn.FieldName = "CharCountNoWhiteSpace";
			this.charCountNoWhiteSpaceGridColumn.Name = "charCountNoWhiteSpaceGridColumn";
			this.charCountNoWhiteSpaceGridColumn.Visible = true;
			this.charCountNoWhiteSpaceGridColumn.VisibleIndex = 4;
			this.charCountNoWhiteSpaceGridColumn.Width = 90;
			// 
			// toBeTranslatedCountGridColumn
			// 
			this.toBeTranslatedCountGridColumn.Caption = "To translate";
			this.toBeTranslatedCountGridColumn.FieldName = "ToBeTranslatedCount";
			this.toBeTranslatedCountGridColumn.Name = "toBeTranslatedCountGridColumn";
			this.toBeTranslatedCountGridColumn.Visible = true;
			this.toBeTranslatedCountGridColumn.VisibleIndex = 5;
			this.toBeTranslatedCountGridColumn.Width = 70;
			// 
			// translatedCountGridColumn
			// 
			this.translatedCountGridColumn.Caption = "Translated";
			this.translatedCountGridColumn.FieldName = "TranslatedCount";
			this.translatedCountGridColumn.Name = "translatedCountGridColumn";
			this.translatedCountGridColumn.Visible = true;
			this.translatedCountGridColumn.VisibleIndex = 6;
			this.translatedCountGridColumn.Width = 70;
			// 
			// changedCountGridColumn
			// 
			this.changedCountGridColumn.Caption = "Changed";
			this.changedCountGridColumn.FieldName = "ChangedCount";
			this.changedCountGridColumn.Name = "changedCountGridColumn";
			this.changedCountGridColumn.Visible = true;
			this.changedCountGridColumn.VisibleIndex = 7;
			this.changedCountGridColumn.Width = 60;
			// 
			// autoTranslatedCountGridColumn
			// 
			this.autoTranslatedCountGridColumn.Caption = "Auto translated";
			this.autoTranslatedCountGridColumn.FieldName = "AutoTranslatedCount";
			this.autoTranslatedCountGridColumn.Name = "autoTranslatedCountGridColumn";
			this.autoTranslatedCountGridColumn.Visible = true;
			this.autoTranslatedCountGridColumn.VisibleIndex = 8;
			this.autoTranslatedCountGridColumn.Width = 70;
			// 
			// toReviewCountGridColumn
			// 
			this.toReviewCountGridColumn.Caption = "To review";
			this.toReviewCountGridColumn.FieldName = "ToReviewCount";
			this.toReviewCountGridColumn.Name = "toReviewCountGridColumn";
			this.toReviewCountGridColumn.Visible = true;
			this.toReviewCountGridColumn.VisibleIndex = 9;
			this.toReviewCountGridColumn.Width = 60;
			// 
			// errorCountGridColumn
			// 
			this.errorCountGridColumn.Caption = "Errors";
			this.errorCountGridColumn.FieldName = "ErrorCount";
			this.errorCountGridColumn.Name = "errorCountGridColumn";
			this.errorCountGridColumn.Visible = true;
			this.errorCountGridColumn.VisibleIndex = 10;
			this.errorCountGridColumn.Width = 60;
			// 
			// approvedCountGridColumn
			// 
			this.approvedCountGridColumn.Caption = "Approved";
			this.approvedCountGridColumn.FieldName = "ApprovedCount";
			this.approvedCountGridColumn.Name = "approvedCountGridColumn";
			this.approvedCountGridColumn.Visible = true;
			this.approvedCountGridColumn.VisibleIndex = 11;
			this.approvedCountGridColumn.Width = 60;
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(793, 328);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			// 
			// StatisticsDlg
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(880, 363);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.scopeComboBoxEdit);
			this.Controls.Add(this.labelControl1);
			this.MinimizeBox = false;
			this.Name = "StatisticsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Statistics";
			this.Load += new System.EventHandler(this.StatisticsDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ComboBoxEdit scopeComboBoxEdit;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn localeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn stringCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn wordCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn charCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn charCountNoWhiteSpaceGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn toBeTranslatedCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn translatedCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn changedCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn autoTranslatedCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn toReviewCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn errorCountGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn approvedCountGridColumn;
		private DevExpress.XtraEditors.SimpleButton closeButton;
	}
}
