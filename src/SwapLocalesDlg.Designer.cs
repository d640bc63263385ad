namespace Babylon {
    partial class SwapLocalesDlg {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwapLocalesDlg));
            this.swapButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.locale1ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.locale2ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.invariantComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1ComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2ComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invariantComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // swapButton
            // 
            resources.ApplyResources(this.swapButton, "swapButton");
            this.swapButton.Name = "swapButton";
            this.swapButton.Click += new System.EventHandler(this.swapButton_Click);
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
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // locale1ComboBoxEdit
            // 
            resources.ApplyResources(this.locale1ComboBoxEdit, "locale1ComboBoxEdit");
            this.locale1ComboBoxEdit.Name = "locale1ComboBoxEdit";
            this.locale1ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("locale1ComboBoxEdit.Properties.Buttons"))))});
            this.locale1ComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.locale1ComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.locale1ComboBoxEdit_SelectedIndexChanged);
            // 
            // locale2ComboBoxEdit
            // 
            resources.ApplyResources(this.locale2ComboBoxEdit, "locale2ComboBoxEdit");
            this.locale2ComboBoxEdit.Name = "locale2ComboBoxEdit";
            this.locale2ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("locale2ComboBoxEdit.Properties.Buttons"))))});
            this.locale2ComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.locale2ComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.locale1ComboBoxEdit_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // invariantComboBoxEdit
            // 
            resources.ApplyResources(this.invariantComboBoxEdit, "invariantComboBoxEdit");
            this.invariantComboBoxEdit.Name = "invariantComboBoxEdit";
            this.invariantComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("invariantComboBoxEdit.Properties.Buttons"))))});
            this.invariantComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.invariantComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.locale1ComboBoxEdit_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // SwapLocalesDlg
            // 
            this.AcceptButton = this.swapButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.invariantComboBoxEdit);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.locale2ComboBoxEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.locale1ComboBoxEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.progressBarControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.swapButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwapLocalesDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SwapLocalesDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SwapLocalesDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1ComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2ComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invariantComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton swapButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit locale1ComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit locale2ComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit invariantComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
