namespace Babylon
{
    partial class SettingsDlg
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDlg));
            this.OKButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.NextRowOnEntercheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.spellcheckingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.showTooltipsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.alPathButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.setToReviewCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.autoTranslateDuplicatesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.deeplAccountKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.proxyDomainTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.proxyPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.proxyDefaultCredentialsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.proxyUsernameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.proxyPortTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.proxyHostTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.googleApiKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.azureAccountKeyLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.googleApiKeyHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.azureAccountKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.usePowershellCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.checkinTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkoutTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.createTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.NextRowOnEntercheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spellcheckingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showTooltipsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alPathButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setToReviewCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoTranslateDuplicatesCheckEdit.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deeplAccountKeyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyDomainTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyPasswordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyDefaultCredentialsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyUsernameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyPortTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyHostTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.googleApiKeyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.azureAccountKeyLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.googleApiKeyHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.azureAccountKeyTextEdit.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usePowershellCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkinTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkoutTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // NextRowOnEntercheckEdit
            // 
            resources.ApplyResources(this.NextRowOnEntercheckEdit, "NextRowOnEntercheckEdit");
            this.NextRowOnEntercheckEdit.Name = "NextRowOnEntercheckEdit";
            this.NextRowOnEntercheckEdit.Properties.Caption = resources.GetString("NextRowOnEntercheckEdit.Properties.Caption");
            // 
            // spellcheckingCheckEdit
            // 
            resources.ApplyResources(this.spellcheckingCheckEdit, "spellcheckingCheckEdit");
            this.spellcheckingCheckEdit.Name = "spellcheckingCheckEdit";
            this.spellcheckingCheckEdit.Properties.Caption = resources.GetString("spellcheckingCheckEdit.Properties.Caption");
            // 
            // showTooltipsCheckEdit
            // 
            resources.ApplyResources(this.showTooltipsCheckEdit, "showTooltipsCheckEdit");
            this.showTooltipsCheckEdit.Name = "showTooltipsCheckEdit";
            this.showTooltipsCheckEdit.Properties.Caption = resources.GetString("showTooltipsCheckEdit.Properties.Caption");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // alPathButtonEdit
            // 
            resources.ApplyResources(this.alPathButtonEdit, "alPathButtonEdit");
            this.alPathButtonEdit.Name = "alPathButtonEdit";
            this.alPathButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.alPathButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.alPathButtonEdit_ButtonClick);
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.setToReviewCheckEdit);
            this.xtraTabPage1.Controls.Add(this.autoTranslateDuplicatesCheckEdit);
            this.xtraTabPage1.Controls.Add(this.alPathButtonEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.showTooltipsCheckEdit);
            this.xtraTabPage1.Controls.Add(this.NextRowOnEntercheckEdit);
            this.xtraTabPage1.Controls.Add(this.spellcheckingCheckEdit);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // setToReviewCheckEdit
            // 
            resources.ApplyResources(this.setToReviewCheckEdit, "setToReviewCheckEdit");
            this.setToReviewCheckEdit.Name = "setToReviewCheckEdit";
            this.setToReviewCheckEdit.Properties.Caption = resources.GetString("setToReviewCheckEdit.Properties.Caption");
            // 
            // autoTranslateDuplicatesCheckEdit
            // 
            resources.ApplyResources(this.autoTranslateDuplicatesCheckEdit, "autoTranslateDuplicatesCheckEdit");
            this.autoTranslateDuplicatesCheckEdit.Name = "autoTranslateDuplicatesCheckEdit";
            this.autoTranslateDuplicatesCheckEdit.Properties.Caption = resources.GetString("autoTranslateDuplicatesCheckEdit.Properties.Caption");
            this.autoTranslateDuplicatesCheckEdit.CheckedChanged += new System.EventHandler(this.autoTranslateDuplicatesCheckEdit_CheckedChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.hyperLinkEdit1);
            this.xtraTabPage3.Controls.Add(this.labelControl15);
            this.xtraTabPage3.Controls.Add(this.deeplAccountKeyTextEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl14);
            this.xtraTabPage3.Controls.Add(this.proxyDomainTextEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl13);
            this.xtraTabPage3.Controls.Add(this.proxyPasswordTextEdit);
            this.xtraTabPage3.Controls.Add(this.proxyDefaultCredentialsCheckEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl12);
            this.xtraTabPage3.Controls.Add(this.proxyUsernameTextEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl11);
            this.xtraTabPage3.Controls.Add(this.proxyPortTextEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl10);
            this.xtraTabPage3.Controls.Add(this.proxyHostTextEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl9);
            this.xtraTabPage3.Controls.Add(this.labelControl8);
            this.xtraTabPage3.Controls.Add(this.googleApiKeyTextEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl1);
            this.xtraTabPage3.Controls.Add(this.azureAccountKeyLinkEdit);
            this.xtraTabPage3.Controls.Add(this.labelControl2);
            this.xtraTabPage3.Controls.Add(this.googleApiKeyHyperLinkEdit);
            this.xtraTabPage3.Controls.Add(this.azureAccountKeyTextEdit);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // hyperLinkEdit1
            // 
            resources.ApplyResources(this.hyperLinkEdit1, "hyperLinkEdit1");
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.hyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = resources.GetString("hyperLinkEdit1.Properties.Caption");
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // deeplAccountKeyTextEdit
            // 
            resources.ApplyResources(this.deeplAccountKeyTextEdit, "deeplAccountKeyTextEdit");
            this.deeplAccountKeyTextEdit.Name = "deeplAccountKeyTextEdit";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // proxyDomainTextEdit
            // 
            resources.ApplyResources(this.proxyDomainTextEdit, "proxyDomainTextEdit");
            this.proxyDomainTextEdit.Name = "proxyDomainTextEdit";
            this.proxyDomainTextEdit.Properties.MaxLength = 30;
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // proxyPasswordTextEdit
            // 
            resources.ApplyResources(this.proxyPasswordTextEdit, "proxyPasswordTextEdit");
            this.proxyPasswordTextEdit.Name = "proxyPasswordTextEdit";
            this.proxyPasswordTextEdit.Properties.MaxLength = 50;
            this.proxyPasswordTextEdit.Properties.PasswordChar = '*';
            // 
            // proxyDefaultCredentialsCheckEdit
            // 
            resources.ApplyResources(this.proxyDefaultCredentialsCheckEdit, "proxyDefaultCredentialsCheckEdit");
            this.proxyDefaultCredentialsCheckEdit.Name = "proxyDefaultCredentialsCheckEdit";
            this.proxyDefaultCredentialsCheckEdit.Properties.Caption = resources.GetString("proxyDefaultCredentialsCheckEdit.Properties.Caption");
            this.proxyDefaultCredentialsCheckEdit.CheckedChanged += new System.EventHandler(this.proxyDefaultCredentialsCheckEdit_CheckedChanged);
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // proxyUsernameTextEdit
            // 
            resources.ApplyResources(this.proxyUsernameTextEdit, "proxyUsernameTextEdit");
            this.proxyUsernameTextEdit.Name = "proxyUsernameTextEdit";
            this.proxyUsernameTextEdit.Properties.MaxLength = 30;
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // proxyPortTextEdit
            // 
            resources.ApplyResources(this.proxyPortTextEdit, "proxyPortTextEdit");
            this.proxyPortTextEdit.Name = "proxyPortTextEdit";
            this.proxyPortTextEdit.Properties.Mask.EditMask = resources.GetString("proxyPortTextEdit.Properties.Mask.EditMask");
            this.proxyPortTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("proxyPortTextEdit.Properties.Mask.MaskType")));
            this.proxyPortTextEdit.Properties.MaxLength = 5;
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // proxyHostTextEdit
            // 
            resources.ApplyResources(this.proxyHostTextEdit, "proxyHostTextEdit");
            this.proxyHostTextEdit.Name = "proxyHostTextEdit";
            this.proxyHostTextEdit.Properties.MaxLength = 200;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // googleApiKeyTextEdit
            // 
            resources.ApplyResources(this.googleApiKeyTextEdit, "googleApiKeyTextEdit");
            this.googleApiKeyTextEdit.Name = "googleApiKeyTextEdit";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // azureAccountKeyLinkEdit
            // 
            resources.ApplyResources(this.azureAccountKeyLinkEdit, "azureAccountKeyLinkEdit");
            this.azureAccountKeyLinkEdit.Name = "azureAccountKeyLinkEdit";
            this.azureAccountKeyLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.azureAccountKeyLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.azureAccountKeyLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.azureAccountKeyLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.azureAccountKeyLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.azureAccountKeyLinkEdit.Properties.Caption = resources.GetString("azureAccountKeyLinkEdit.Properties.Caption");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // googleApiKeyHyperLinkEdit
            // 
            resources.ApplyResources(this.googleApiKeyHyperLinkEdit, "googleApiKeyHyperLinkEdit");
            this.googleApiKeyHyperLinkEdit.Name = "googleApiKeyHyperLinkEdit";
            this.googleApiKeyHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.googleApiKeyHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.googleApiKeyHyperLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.googleApiKeyHyperLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.googleApiKeyHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.googleApiKeyHyperLinkEdit.Properties.Caption = resources.GetString("googleApiKeyHyperLinkEdit.Properties.Caption");
            // 
            // azureAccountKeyTextEdit
            // 
            resources.ApplyResources(this.azureAccountKeyTextEdit, "azureAccountKeyTextEdit");
            this.azureAccountKeyTextEdit.Name = "azureAccountKeyTextEdit";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.labelControl7);
            this.xtraTabPage2.Controls.Add(this.usePowershellCheckEdit);
            this.xtraTabPage2.Controls.Add(this.checkinTextEdit);
            this.xtraTabPage2.Controls.Add(this.labelControl6);
            this.xtraTabPage2.Controls.Add(this.checkoutTextEdit);
            this.xtraTabPage2.Controls.Add(this.labelControl5);
            this.xtraTabPage2.Controls.Add(this.labelControl4);
            this.xtraTabPage2.Controls.Add(this.createTextEdit);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // usePowershellCheckEdit
            // 
            resources.ApplyResources(this.usePowershellCheckEdit, "usePowershellCheckEdit");
            this.usePowershellCheckEdit.Name = "usePowershellCheckEdit";
            this.usePowershellCheckEdit.Properties.Caption = resources.GetString("usePowershellCheckEdit.Properties.Caption");
            // 
            // checkinTextEdit
            // 
            resources.ApplyResources(this.checkinTextEdit, "checkinTextEdit");
            this.checkinTextEdit.Name = "checkinTextEdit";
            this.checkinTextEdit.Properties.MaxLength = 240;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // checkoutTextEdit
            // 
            resources.ApplyResources(this.checkoutTextEdit, "checkoutTextEdit");
            this.checkoutTextEdit.Name = "checkoutTextEdit";
            this.checkoutTextEdit.Properties.MaxLength = 240;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // createTextEdit
            // 
            resources.ApplyResources(this.createTextEdit, "createTextEdit");
            this.createTextEdit.Name = "createTextEdit";
            this.createTextEdit.Properties.MaxLength = 240;
            // 
            // SettingsDlg
            // 
            this.AcceptButton = this.OKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsDlg_FormClosing);
            this.Load += new System.EventHandler(this.SettingsDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NextRowOnEntercheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spellcheckingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showTooltipsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alPathButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setToReviewCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoTranslateDuplicatesCheckEdit.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deeplAccountKeyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyDomainTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyPasswordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyDefaultCredentialsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyUsernameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyPortTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyHostTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.googleApiKeyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.azureAccountKeyLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.googleApiKeyHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.azureAccountKeyTextEdit.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usePowershellCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkinTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkoutTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton OKButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.CheckEdit NextRowOnEntercheckEdit;
        private DevExpress.XtraEditors.CheckEdit spellcheckingCheckEdit;
        private DevExpress.XtraEditors.CheckEdit showTooltipsCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit alPathButtonEdit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit checkoutTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit usePowershellCheckEdit;
        private DevExpress.XtraEditors.TextEdit checkinTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit createTextEdit;
        private DevExpress.XtraEditors.CheckEdit setToReviewCheckEdit;
        private DevExpress.XtraEditors.CheckEdit autoTranslateDuplicatesCheckEdit;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit proxyDomainTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit proxyPasswordTextEdit;
        private DevExpress.XtraEditors.CheckEdit proxyDefaultCredentialsCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit proxyUsernameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit proxyPortTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit proxyHostTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit googleApiKeyTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.HyperLinkEdit azureAccountKeyLinkEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.HyperLinkEdit googleApiKeyHyperLinkEdit;
        private DevExpress.XtraEditors.TextEdit azureAccountKeyTextEdit;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit deeplAccountKeyTextEdit;
    }
}
