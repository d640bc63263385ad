namespace Babylon.TranslationMemory
{
	partial class TMTranslationDlg
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton translateButton;
		private DevExpress.XtraEditors.SimpleButton closeButton;
		private System.Windows.Forms.OpenFileDialog openVSProjectDialog;
		private DevExpress.XtraEditors.ComboBoxEdit sourceLocaleComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ComboBoxEdit targetLocaleComboBoxEdit;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.CheckEdit toReviewCheckEdit;
		private DevExpress.XtraEditors.CheckEdit autoTranslatedCheckEdit;
		private DevExpress.XtraEditors.CheckEdit errorCheckEdit;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.MemoEdit targetMemoEdit;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.MemoEdit sourceMemoEdit;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
		private DevExpress.XtraEditors.LabelControl translationSpeedLabelControl;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl translationsCountLabelControl;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl toBeTranslatedLabelControl;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl timeRemainingLabelControl;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.CheckEdit changedCheckEdit;
		private DevExpress.Utils.ImageCollection filterImageCollection;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.ImageComboBoxEdit filterImageComboBoxEdit;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TMTranslationDlg));
			this.translateButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.openVSProjectDialog = new System.Windows.Forms.OpenFileDialog();
			this.sourceLocaleComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.targetLocaleComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.changedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.errorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.toReviewCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.autoTranslatedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.timeRemainingLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.translationSpeedLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.translationsCountLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.toBeTranslatedLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.targetMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.sourceMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
			this.filterImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.filterImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.sourceLocaleComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.targetLocaleComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changedCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toReviewCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoTranslatedCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.targetMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// translateButton
			// 
			resources.ApplyResources(this.translateButton, "translateButton");
			this.translateButton.Name = "translateButton";
			this.translateButton.Click += new System.EventHandler(this.translateButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			// 
			// openVSProjectDialog
			// 
			this.openVSProjectDialog.DefaultExt = "*.csproj";
			resources.ApplyResources(this.openVSProjectDialog, "openVSProjectDialog");
			// 
			// sourceLocaleComboBoxEdit
			// 
			resources.ApplyResources(this.sourceLocaleComboBoxEdit, "sourceLocaleComboBoxEdit");
			this.sourceLocaleComboBoxEdit.Name = "sourceLocaleComboBoxEdit";
			this.sourceLocaleComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sourceLocaleComboBoxEdit.Properties.Buttons"))))});
			this.sourceLocaleComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.sourceLocaleComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.sourceLocaleComboBoxEdit_SelectedIndexChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// targetLocaleComboBoxEdit
			// 
			resources.ApplyResources(this.targetLocaleComboBoxEdit, "targetLocaleComboBoxEdit");
			this.targetLocaleComboBoxEdit.Name = "targetLocaleComboBoxEdit";
			this.targetLocaleComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("targetLocaleComboBoxEdit.Properties.Buttons"))))});
			this.targetLocaleComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.targetLocaleComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.targetLocaleComboBoxEdit_SelectedIndexChanged);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.targetLocaleComboBoxEdit);
			this.groupControl1.Controls.Add(this.sourceLocaleComboBoxEdit);
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.changedCheckEdit);
			this.groupControl2.Controls.Add(this.errorCheckEdit);
			this.groupControl2.Controls.Add(this.toReviewCheckEdit);
			this.groupControl2.Controls.Add(this.autoTranslatedCheckEdit);
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Name = "groupControl2";
			// 
			// changedCheckEdit
			// 
			resources.ApplyResources(this.changedCheckEdit, "changedCheckEdit");
			this.changedCheckEdit.Name = "changedCheckEdit";
			this.changedCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.changedCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.changedCheckEdit.Properties.Caption = resources.GetString("changedCheckEdit.Properties.Caption");
			// 
			// errorCheckEdit
			// 
			resources.ApplyResources(this.errorCheckEdit, "errorCheckEdit");
			this.errorCheckEdit.Name = "errorCheckEdit";
			this.errorCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.errorCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.errorCheckEdit.Properties.Caption = resources.GetString("errorCheckEdit.Properties.Caption");
			// 
			// toReviewCheckEdit
			// 
			resources.ApplyResources(this.toReviewCheckEdit, "toReviewCheckEdit");
			this.toReviewCheckEdit.Name = "toReviewCheckEdit";
			this.toReviewCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.toReviewCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.toReviewCheckEdit.Properties.Caption = resources.GetString("toReviewCheckEdit.Properties.Caption");
			// 
			// autoTranslatedCheckEdit
			// 
			resources.ApplyResources(this.autoTranslatedCheckEdit, "autoTranslatedCheckEdit");
			this.autoTranslatedCheckEdit.Name = "autoTranslatedCheckEdit";
			this.autoTranslatedCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.autoTranslatedCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.autoTranslatedCheckEdit.Properties.Caption = resources.GetString("autoTranslatedCheckEdit.Properties.Caption");
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.timeRemainingLabelControl);
			this.groupControl3.Controls.Add(this.labelControl13);
			this.groupControl3.Controls.Add(this.translationSpeedLabelControl);
			this.groupControl3.Controls.Add(this.labelControl11);
			this.groupControl3.Controls.Add(this.translateButton);
			this.groupControl3.Controls.Add(this.translationsCountLabelControl);
			this.groupControl3.Controls.Add(this.labelControl9);
			this.groupControl3.Controls.Add(this.toBeTranslatedLabelControl);
			this.groupControl3.Controls.Add(this.labelControl6);
			this.groupControl3.Controls.Add(this.labelControl5);
			this.groupControl3.Controls.Add(this.targetMemoEdit);
			this.groupControl3.Controls.Add(this.labelControl4);
			this.groupControl3.Controls.Add(this.sourceMemoEdit);
			this.groupControl3.Controls.Add(this.progressBarControl);
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Name = "groupControl3";
			// 
			// timeRemainingLabelControl
			// 
			this.timeRemainingLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.timeRemainingLabelControl, "timeRemainingLabelControl");
			this.timeRemainingLabelControl.Name = "timeRemainingLabelControl";
			// 
			// labelControl13
			// 
			resources.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			// 
			// translationSpeedLabelControl
			// 
			this.translationSpeedLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.translationSpeedLabelControl, "translationSpeedLabelControl");
			this.translationSpeedLabelControl.Name = "translationSpeedLabelControl";
			// 
			// labelControl11
			// 
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			// 
			// translationsCountLabelControl
			// 
			this.translationsCountLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.translationsCountLabelControl, "translationsCountLabelControl");
			this.translationsCountLabelControl.Name = "translationsCountLabelControl";
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// toBeTranslatedLabelControl
			// 
			this.toBeTranslatedLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.toBeTranslatedLabelControl, "toBeTranslatedLabelControl");
			this.toBeTranslatedLabelControl.Name = "toBeTranslatedLabelControl";
			// 
			// labelControl6
			// 
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// targetMemoEdit
			// 
			resources.ApplyResources(this.targetMemoEdit, "targetMemoEdit");
			this.targetMemoEdit.Name = "targetMemoEdit";
			this.targetMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// sourceMemoEdit
			// 
			resources.ApplyResources(this.sourceMemoEdit, "sourceMemoEdit");
			this.sourceMemoEdit.Name = "sourceMemoEdit";
			this.sourceMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.sourceMemoEdit.TabStop = false;
			// 
			// progressBarControl
			// 
			resources.ApplyResources(this.progressBarControl, "progressBarControl");
			this.progressBarControl.Name = "progressBarControl";
			this.progressBarControl.Properties.Step = 1;
			// 
			// filterImageCollection
			// 
			this.filterImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("filterImageCollection.ImageStream")));
			this.filterImageCollection.Images.SetKeyName(0, "node.png");
			this.filterImageCollection.Images.SetKeyName(1, "folder2_blue.png");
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
			this.filterImageComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.filterImageComboBoxEdit_SelectedIndexChanged);
			// 
			// TMTranslationDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.labelControl7);
			this.Controls.Add(this.filterImageComboBoxEdit);
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TMTranslationDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.TMTranslationDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.sourceLocaleComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.targetLocaleComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.changedCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toReviewCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoTranslatedCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.targetMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
