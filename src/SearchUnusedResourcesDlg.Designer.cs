namespace Babylon
{
	partial class SearchUnusedResourcesDlg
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchUnusedResourcesDlg));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.searchButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.resourceFilesComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.selectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.selectNoneSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.deleteSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.neutralGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.repositoryItemTranslationStatusComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.repositoryItemQualityStatusComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.filterImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.filterImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceFilesComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTranslationStatusComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemQualityStatusComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// searchButton
			// 
			resources.ApplyResources(this.searchButton, "searchButton");
			this.searchButton.Name = "searchButton";
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			// 
			// progressBarControl
			// 
			resources.ApplyResources(this.progressBarControl, "progressBarControl");
			this.progressBarControl.Name = "progressBarControl";
			this.progressBarControl.Properties.Step = 1;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// resourceFilesComboBoxEdit
			// 
			resources.ApplyResources(this.resourceFilesComboBoxEdit, "resourceFilesComboBoxEdit");
			this.resourceFilesComboBoxEdit.Name = "resourceFilesComboBoxEdit";
			this.resourceFilesComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.resourceFilesComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resourceFilesComboBoxEdit.Properties.Buttons"))))});
			this.resourceFilesComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.resourceFilesComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.resourceFilesComboBoxEdit_SelectedIndexChanged);
			// 
			// selectAllSimpleButton
			// 
			resources.ApplyResources(this.selectAllSimpleButton, "selectAllSimpleButton");
			this.selectAllSimpleButton.Name = "selectAllSimpleButton";
			this.selectAllSimpleButton.Click += new System.EventHandler(this.selectAllSimpleButton_Click);
			// 
			// selectNoneSimpleButton
			// 
			resources.ApplyResources(this.selectNoneSimpleButton, "selectNoneSimpleButton");
			this.selectNoneSimpleButton.Name = "selectNoneSimpleButton";
			this.selectNoneSimpleButton.Click += new System.EventHandler(this.selectNoneSimpleButton_Click);
			// 
			// deleteSimpleButton
			// 
			resources.ApplyResources(this.deleteSimpleButton, "deleteSimpleButton");
			this.deleteSimpleButton.Name = "deleteSimpleButton";
			this.deleteSimpleButton.Click += new System.EventHandler(this.deleteSimpleButton_Click);
			// 
			// gridControl
			// 
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemMemoEdit,
			this.repositoryItemTranslationStatusComboBox,
			this.repositoryItemQualityStatusComboBox});
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.EvenRow.BackColor")));
			this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
			this.gridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridView.ColumnPanelRowHeight = 34;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.nameGridColumn,
			this.neutralGridColumn});
			this.gridView.FixedLineWidth = 1;
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsFilter.UseNewCustomFilterDialog = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.MultiSelect = true;
			this.gridView.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView.OptionsView.EnableAppearanceOddRow = true;
			this.gridView.OptionsView.RowAutoHeight = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.neutralGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
			this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
			// 
			// nameGridColumn
			// 
			resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
			this.nameGridColumn.FieldName = "Name";
			this.nameGridColumn.Name = "nameGridColumn";
			this.nameGridColumn.OptionsColumn.AllowEdit = false;
			this.nameGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.nameGridColumn.OptionsColumn.ReadOnly = true;
			// 
			// neutralGridColumn
			// 
			this.neutralGridColumn.AppearanceCell.Options.UseTextOptions = true;
			this.neutralGridColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.neutralGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.neutralGridColumn, "neutralGridColumn");
			this.neutralGridColumn.ColumnEdit = this.repositoryItemMemoEdit;
			this.neutralGridColumn.FieldName = "nn-nn";
			this.neutralGridColumn.Name = "neutralGridColumn";
			this.neutralGridColumn.OptionsColumn.AllowEdit = false;
			this.neutralGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// repositoryItemMemoEdit
			// 
			this.repositoryItemMemoEdit.AcceptsReturn = false;
			this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
			// 
			// repositoryItemTranslationStatusComboBox
			// 
			resources.ApplyResources(this.repositoryItemTranslationStatusComboBox, "repositoryItemTranslationStatusComboBox");
			this.repositoryItemTranslationStatusComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons"))), global::Babylon.Properties.Resources.QualityStatus_NotApplicable, ((int)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons1"))), ((bool)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons2"))), ((bool)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons3"))), ((bool)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons4"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons5"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons6"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemTranslationStatusComboBox.Buttons7"), resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons9"))), ((bool)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons10"))))});
			this.repositoryItemTranslationStatusComboBox.HotTrackItems = false;
			this.repositoryItemTranslationStatusComboBox.Name = "repositoryItemTranslationStatusComboBox";
			this.repositoryItemTranslationStatusComboBox.ReadOnly = true;
			// 
			// repositoryItemQualityStatusComboBox
			// 
			resources.ApplyResources(this.repositoryItemQualityStatusComboBox, "repositoryItemQualityStatusComboBox");
			this.repositoryItemQualityStatusComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons"))), global::Babylon.Properties.Resources.QualityStatus_NotApplicable, ((int)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons1"))), ((bool)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons2"))), ((bool)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons3"))), ((bool)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons4"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons5"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons6"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemQualityStatusComboBox.Buttons7"), resources.GetObject("repositoryItemQualityStatusComboBox.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons9"))), ((bool)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons10"))))});
			this.repositoryItemQualityStatusComboBox.HotTrackItems = false;
			this.repositoryItemQualityStatusComboBox.Name = "repositoryItemQualityStatusComboBox";
			this.repositoryItemQualityStatusComboBox.ReadOnly = true;
			// 
			// filterImageComboBoxEdit
			// 
			resources.ApplyResources(this.filterImageComboBoxEdit, "filterImageComboBoxEdit");
			this.filterImageComboBoxEdit.Name = "filterImageComboBoxEdit";
			this.filterImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterImageComboBoxEdit.Properties.Buttons"))))});
			this.filterImageComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.filterImageComboBoxEdit_SelectedIndexChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// filterImageCollection
			// 
			this.filterImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("filterImageCollection.ImageStream")));
			this.filterImageCollection.Images.SetKeyName(0, "node.png");
			this.filterImageCollection.Images.SetKeyName(1, "folder2_red.png");
			// 
			// SearchUnusedResourcesDlg
			// 
			this.AcceptButton = this.searchButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.filterImageComboBoxEdit);
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.deleteSimpleButton);
			this.Controls.Add(this.selectNoneSimpleButton);
			this.Controls.Add(this.selectAllSimpleButton);
			this.Controls.Add(this.resourceFilesComboBoxEdit);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.progressBarControl);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.searchButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchUnusedResourcesDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchUnusedResourcesDlg_FormClosing);
			this.Load += new System.EventHandler(this.SearchUnusedResourcesDlg_Load);
			this.Shown += new System.EventHandler(this.SearchUnusedResourcesDlg_Shown);
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceFilesComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTranslationStatusComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemQualityStatusComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton searchButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ComboBoxEdit resourceFilesComboBoxEdit;
		private DevExpress.XtraEditors.SimpleButton selectAllSimpleButton;
		private DevExpress.XtraEditors.SimpleButton selectNoneSimpleButton;
		private DevExpress.XtraEditors.SimpleButton deleteSimpleButton;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn neutralGridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemTranslationStatusComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemQualityStatusComboBox;
		private DevExpress.XtraEditors.ImageComboBoxEdit filterImageComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.Utils.ImageCollection filterImageCollection;
	}
}
