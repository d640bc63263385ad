using DevExpress.XtraEditors;

namespace Babylon.AngularProject
{
    partial class AngularLocalizationProjectPropertiesDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private LabelControl baseDirectoryLabelControl;
        private ButtonEdit baseDirectoryButtonEdit;
        private System.Windows.Forms.FolderBrowserDialog selectFolderDialog;
        private LabelControl labelControl1;
        private TextEdit projectNameTextEdit;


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
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AngularLocalizationProjectPropertiesDlg));
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.baseDirectoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.baseDirectoryButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.selectFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.projectNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDirectoryButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectNameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // baseDirectoryLabelControl
            // 
            resources.ApplyResources(this.baseDirectoryLabelControl, "baseDirectoryLabelControl");
            this.baseDirectoryLabelControl.Name = "baseDirectoryLabelControl";
            // 
            // baseDirectoryButtonEdit
            // 
            resources.ApplyResources(this.baseDirectoryButtonEdit, "baseDirectoryButtonEdit");
            this.baseDirectoryButtonEdit.Name = "baseDirectoryButtonEdit";
            this.baseDirectoryButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.baseDirectoryButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.baseDirectoryButtonEdit.ButtonClick += BaseDirectoryButtonEdit_ButtonClick;
            // 
            // selectFolderDialog
            // 
            resources.ApplyResources(this.selectFolderDialog, "selectFolderDialog");
            this.selectFolderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.selectFolderDialog.ShowNewFolderButton = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // projectNameTextEdit
            // 
            resources.ApplyResources(this.projectNameTextEdit, "projectNameTextEdit");
            this.projectNameTextEdit.Name = "projectNameTextEdit";
            this.projectNameTextEdit.Properties.MaxLength = 200;
            this.projectNameTextEdit.EditValueChanged += new System.EventHandler(this.projectNameTextEdit_EditValueChanged);
            // 
            // AngularLocalizationProjectPropertiesDlg
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.projectNameTextEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.baseDirectoryLabelControl);
            this.Controls.Add(this.baseDirectoryButtonEdit);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AngularLocalizationProjectPropertiesDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AngularLocalizationProjectPropertiesDlg_FormClosing);
            this.Load += new System.EventHandler(this.AngularLocalizationProjectPropertiesDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.baseDirectoryButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectNameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
