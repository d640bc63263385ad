namespace Babylon
{
	partial class GenerateAssembliesDlg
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateAssembliesDlg));
			this.localesLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.localesCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.folderLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.folderButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.resultMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.generateButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.localesCheckedListBoxControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.folderButtonEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultMemoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// localesLabelControl
			// 
			resources.ApplyResources(this.localesLabelControl, "localesLabelControl");
			this.localesLabelControl.Name = "localesLabelControl";
			// 
			// localesCheckedListBoxControl
			// 
			resources.ApplyResources(this.localesCheckedListBoxControl, "localesCheckedListBoxControl");
			this.localesCheckedListBoxControl.Name = "localesCheckedListBoxControl";
			this.localesCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.Input_Changed);
			// 
			// folderLabelControl
			// 
			resources.ApplyResources(this.folderLabelControl, "folderLabelControl");
			this.folderLabelControl.Name = "folderLabelControl";
			// 
			// folderButtonEdit
			// 
			resources.ApplyResources(this.folderButtonEdit, "folderButtonEdit");
			this.folderButtonEdit.Name = "folderButtonEdit";
			this.folderButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.folderButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.folderButtonEdit_ButtonClick);
			this.folderButtonEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			// 
			// resultMemoEdit
			// 
			resources.ApplyResources(this.resultMemoEdit, "resultMemoEdit");
			this.resultMemoEdit.Name = "resultMemoEdit";
			this.resultMemoEdit.Properties.ReadOnly = true;
			// 
			// generateButton
			// 
			resources.ApplyResources(this.generateButton, "generateButton");
			this.generateButton.Name = "generateButton";
			this.generateButton.Click += new System.EventHandler(this.generateButton_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Name = "closeButton";
			// 
			// GenerateAssembliesDlg
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.generateButton);
			this.Controls.Add(this.resultMemoEdit);
			this.Controls.Add(this.folderButtonEdit);
			this.Controls.Add(this.folderLabelControl);
			this.Controls.Add(this.localesCheckedListBoxControl);
			this.Controls.Add(this.localesLabelControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GenerateAssembliesDlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.GenerateAssembliesDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.localesCheckedListBoxControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.folderButtonEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultMemoEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl localesLabelControl;
		private DevExpress.XtraEditors.CheckedListBoxControl localesCheckedListBoxControl;
		private DevExpress.XtraEditors.LabelControl folderLabelControl;
		private DevExpress.XtraEditors.ButtonEdit folderButtonEdit;
		private DevExpress.XtraEditors.MemoEdit resultMemoEdit;
		private DevExpress.XtraEditors.SimpleButton generateButton;
		private DevExpress.XtraEditors.SimpleButton closeButton;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
	}
}
