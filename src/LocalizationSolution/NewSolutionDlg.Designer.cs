namespace Babylon.LocalizationSolution
{
    partial class NewSolutionDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog addProjectDialog;
        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.CheckEdit allowEditingInvariantCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit autoDoNotTranslateCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit invariantLanguageComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton removeButton;
        private DevExpress.XtraEditors.ListBoxControl projectsListBoxControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.PopupMenu addPopupMenu;
        private DevExpress.XtraBars.BarManager addProjectBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem addVSProjectBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem addGenericProjectBarButtonItem;
        private DevExpress.XtraEditors.DropDownButton addDropDownButton;
        private DevExpress.XtraBars.BarButtonItem addAngularProjectBarButtonItem;
        private DevExpress.Utils.ImageCollection treeImageCollection;
        private DevExpress.XtraBars.BarButtonItem addVSDotNetCoreProjectBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem addVSresWProjectBarButtonItem;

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
            this.components         = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources
                                    = new System.ComponentModel.ComponentResourceManager(typeof(NewSolutionDlg));
            this.addProjectDialog                 = new System.Windows.Forms.OpenFileDialog();
            this.wizardControl                    = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage                = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.allowEditingInvariantCheckEdit   = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2                    = new DevExpress.XtraEditors.LabelControl();
            this.autoDoNotTranslateCheckEdit      = new DevExpress.XtraEditors.CheckEdit();
            this.invariantLanguageComboBoxEdit    = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3                    = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit                     = new DevExpress.XtraEditors.TextEdit();
            this.wizardPage1                      = new DevExpress.XtraWizard.WizardPage();
            this.addDropDownButton                = new DevExpress.XtraEditors.DropDownButton();
            this.addPopupMenu                     = new DevExpress.XtraBars.PopupMenu(this.components);
            this.addVSProjectBarButtonItem        = new DevExpress.XtraBars.BarButtonItem();
            this.addVSDotNetCoreProjectBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.addAngularProjectBarButtonItem   = new DevExpress.XtraBars.BarButtonItem();
            this.addGenericProjectBarButtonItem   = new DevExpress.XtraBars.BarButtonItem();
            this.addProjectBarManager             = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop                = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom             = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft               = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight              = new DevExpress.XtraBars.BarDockControl();
            this.treeImageCollection              = new DevExpress.Utils.ImageCollection(this.components);
            this.removeButton                     = new DevExpress.XtraEditors.SimpleButton();
            this.projectsListBoxControl           = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1                    = new DevExpress.XtraEditors.LabelControl();
            this.completionWizardPage1            = new DevExpress.XtraWizard.CompletionWizardPage();
            this.addVSresWProjectBarButtonItem    = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allowEditingInvariantCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDoNotTranslateCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invariantLanguageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addProjectBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectsListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // addProjectDialog
            // 
            this.addProjectDialog.DefaultExt                = "*.csproj";
            resources.ApplyResources(this.addProjectDialog, "addProjectDialog");
            this.addProjectDialog.SupportMultiDottedExtensions = true;
            this.addProjectDialog.FileOk                    += new System.ComponentModel.CancelEventHandler(this.addProjectDialog_FileOk);
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.welcomeWizardPage);
            this.wizardControl.Controls.Add(this.wizardPage1);
            this.wizardControl.Controls.Add(this.completionWizardPage1);
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Image                     = ((System.Drawing.Image)(resources.GetObject("wizardControl.Image")));
            this.wizardControl.ImageLayout               = System.Windows.Forms.ImageLayout.Center;
            this.wizardControl.Name                           = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPage1,
            this.completionWizardPage1});
            this.wizardControl.SelectedPageChanging      += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.CancelClick               += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.allowEditingInvariantCheckEdit);
            this.welcomeWizardPage.Controls.Add(this.labelControl2);
            this.welcomeWizardPage.Controls.Add(this.autoDoNotTranslateCheckEdit);
            this.welcomeWizardPage.Controls.Add(this.invariantLanguageComboBoxEdit);
            this.welcomeWizardPage.Controls.Add(this.labelControl3);
            this.welcomeWizardPage.Controls.Add(this.nameTextEdit);
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Name                                     = "welcomeWizardPage";
            // 
            // allowEditingInvariantCheckEdit
            // 
            resources.ApplyResources(this.allowEditingInvariantCheckEdit, "allowEditingInvariantCheckEdit");
            this.allowEditingInvariantCheckEdit.Name                   = "allowEditingInvariantCheckEdit";
            this.allowEditingInvariantCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.allowEditingInvariantCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.allowEditingInvariantCheckEdit.Properties.Caption     = resources.GetString("allowEditingInvariantCheckEdit.Properties.Caption");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name       = "labelControl2";
            // 
            // autoDoNotTranslateCheckEdit
            // 
            resources.ApplyResources(this.autoDoNotTranslateCheckEdit, "autoDoNotTranslateCheckEdit");
            this.autoDoNotTranslateCheckEdit.Name                   = "autoDoNotTranslateCheckEdit";
            this.autoDoNotTranslateCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.autoDoNotTranslateCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.autoDoNotTranslateCheckEdit.Properties.Caption     = resources.GetString("autoDoNotTranslateCheckEdit.Properties.Caption");
            // 
            // invariantLanguageComboBoxEdit
            // 
            resources.ApplyResources(this.invariantLanguageComboBoxEdit, "invariantLanguageComboBoxEdit");
            this.invariantLanguageComboBoxEdit.Name                 = "invariantLanguageComboBoxEdit";
            this.invariantLanguageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("invariantLanguageComboBoxEdit.Properties.Buttons"))))});
            this.invariantLanguageComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name                = "labelControl3";
            // 
            // nameTextEdit
            // 
            resources.ApplyResources(this.nameTextEdit, "nameTextEdit");
            this.nameTextEdit.Name               = "nameTextEdit";
            this.nameTextEdit.Properties.MaxLength = 50;
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.addDropDownButton);
            this.wizardPage1.Controls.Add(this.removeButton);
            this.wizardPage1.Controls.Add(this.projectsListBoxControl);
            this.wizardPage1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.Name = "wizardPage1";
            // 
            // addDropDownButton
            // 
            this.addDropDownButton.DropDownControl = this.addPopupMenu;
            resources.ApplyResources(this.addDropDownButton, "addDropDownButton");
            this.addDropDownButton.MenuManager = this.addProjectBarManager;
            this.addDropDownButton.Name = "addDropDownButton";
            this.addDropDownButton.Click += new System.EventHandler(this.addDropDownButton_Click);
            // 
            // addPopupMenu
            // 
            this.addPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addVSProjectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addVSresWProjectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addVSDotNetCoreProjectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addAngularProjectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addGenericProjectBarButtonItem)});
            this.addPopupMenu.Manager = this.addProjectBarManager;
            this.addPopupMenu.Name = "addPopupMenu";
            // 
            // addVSProjectBarButtonItem
            // 
            resources.ApplyResources(this.addVSProjectBarButtonItem, "addVSProjectBarButtonItem");
            this.addVSProjectBarButtonItem.Id = 0;
            this.addVSProjectBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("addVSProjectBarButtonItem.ImageOptions.ImageIndex")));
            this.addVSProjectBarButtonItem.Name = "addVSProjectBarButtonItem";
            this.addVSProjectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addVSProjectBarButtonItem_ItemClick);
            // 
            // addVSDotNetCoreProjectBarButtonItem
            // 
            resources.ApplyResources(this.addVSDotNetCoreProjectBarButtonItem, "addVSDotNetCoreProjectBarButtonItem");
            this.addVSDotNetCoreProjectBarButtonItem.Id = 3;
            this.addVSDotNetCoreProjectBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("addVSDotNetCoreProjectBarButtonItem.ImageOptions.ImageIndex")));
            this.addVSDotNetCoreProjectBarButtonItem.Name = "addVSDotNetCoreProjectBarButtonItem";
            this.addVSDotNetCoreProjectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addVSDotNetCoreProjectBarButtonItem_ItemClick);
            // 
            // addAngularProjectBarButtonItem
            // 
            resources.ApplyResources(this.addAngularProjectBarButtonItem, "addAngularProjectBarButtonItem");
            this.addAngularProjectBarButtonItem.Id = 2;
            this.addAngularProjectBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("addAngularProjectBarButtonItem.ImageOptions.ImageIndex")));
            this.addAngularProjectBarButtonItem.Name = "addAngularProjectBarButtonItem";
            this.addAngularProjectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addAngularProjectBarButtonItem_ItemClick);
            // 
            // addGenericProjectBarButtonItem
            // 
            resources.ApplyResources(this.addGenericProjectBarButtonItem, "addGenericProjectBarButtonItem");
            this.addGenericProjectBarButtonItem.Id = 1;
            this.addGenericProjectBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("addGenericProjectBarButtonItem.ImageOptions.ImageIndex")));
            this.addGenericProjectBarButtonItem.Name = "addGenericProjectBarButtonItem";
            this.addGenericProjectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addGenericProjectBarButtonItem_ItemClick);
            // 
            // addProjectBarManager
            // 
            this.addProjectBarManager.DockControls.Add(this.barDockControlTop);
            this.addProjectBarManager.DockControls.Add(this.barDockControlBottom);
            this.addProjectBarManager.DockControls.Add(this.barDockControlLeft);
            this.addProjectBarManager.DockControls.Add(this.barDockControlRight);
            this.addProjectBarManager.Form = this;
            this.addProjectBarManager.Images = this.treeImageCollection;
            this.addProjectBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addVSProjectBarButtonItem,
            this.addGenericProjectBarButtonItem,
            this.addAngularProjectBarButtonItem,
            this.addVSDotNetCoreProjectBarButtonItem,
            this.addVSresWProjectBarButtonItem});
            this.addProjectBarManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.addProjectBarManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.addProjectBarManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.addProjectBarManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.addProjectBarManager;
            // 
            // treeImageCollection
            // 
            this.treeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("treeImageCollection.ImageStream")));
            this.treeImageCollection.Images.SetKeyName(0, "folder2_blue.png");
            this.treeImageCollection.Images.SetKeyName(1, "folder2_red.png");
            this.treeImageCollection.Images.SetKeyName(2, "folder2_green.png");
            // 
            // removeButton
            // 
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Name                   = "removeButton";
            this.removeButton.Click                 += new System.EventHandler(this.removeButton_Click);
            // 
            // projectsListBoxControl
            // 
            this.projectsListBoxControl.HorizontalScrollbar = true;
            resources.ApplyResources(this.projectsListBoxControl, "projectsListBoxControl");
            this.projectsListBoxControl.Name = "projectsListBoxControl";
            this.projectsListBoxControl.SelectedIndexChanged += new System.EventHandler(this.projectsListBoxControl_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name              = "labelControl1";
            // 
            // completionWizardPage1
            // 
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            this.completionWizardPage1.Name = "completionWizardPage1";
            // 
            // addVSresWProjectBarButtonItem
            // 
            resources.ApplyResources(this.addVSresWProjectBarButtonItem, "addVSresWProjectBarButtonItem");
            this.addVSresWProjectBarButtonItem.Id = 4;
            this.addVSresWProjectBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem1.ImageOptions.ImageIndex")));
            this.addVSresWProjectBarButtonItem.Name = "addVSresWProjectBarButtonItem";
            this.addVSresWProjectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addVSresWProjectBarButtonItem_ItemClick);
            // 
            // NewSolutionDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle   = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox       = false;
            this.MinimizeBox       = false;
            this.Name              = "NewSolutionDlg";
            this.ShowInTaskbar     = false;
            this.SizeGripStyle     = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing      += new System.Windows.Forms.FormClosingEventHandler(this.NewSolutionDlg_FormClosing);
            this.Load             += new System.EventHandler(this.NewSolutionDlg_Load);
            this.Shown            += new System.EventHandler(this.NewSolutionDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allowEditingInvariantCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDoNotTranslateCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invariantLanguageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addProjectBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectsListBoxControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
