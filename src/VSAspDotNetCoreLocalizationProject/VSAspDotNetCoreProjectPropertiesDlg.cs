/*
 * Dialog for editing the name, project file and resources folder of a
 * VSAspDotNetCoreLocalizationProject. On load it copies values from Project, if one was assigned,
 * and sets which controls are enabled. OK is enabled only while a project file path and a
 * non-blank name are present. Choosing a file fills an empty name from the file name. Closing with
 * OK writes the fields back, creating a new project when none was assigned. In the translator
 * edition or inside a translation package, the name and file fields are locked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.IO;

namespace Babylon.VSAspDotNetCoreLocalizationProject
{
    public class VSAspDotNetCoreProjectPropertiesDlg : XtraForm
    {
        #region Private Properties

        private VSAspDotNetCoreLocalizationProject _project;

        #endregion


        #region UI-Methods

        /// <summary>
        /// The setter rejects null. To create a new project, leave this unset and read it back
        /// after OK.
        /// </summary>
        public VSAspDotNetCoreLocalizationProject Project
        {
            get { return _project; }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("project");
                }

                _project = value;
            }
        }

        #endregion


        public VSAspDotNetCoreProjectPropertiesDlg()
        {
            InitializeComponent();
        }

        private void VSAspDotNetCoreProjectPropertiesDlg_Load(object sender, EventArgs e)
        {
            SetupForm();
        }

        private void SetupForm()
        {
            PopulateControls();
            UpdateControls();
        }

        private void UpdateControls()
        {
            bool isTranslator = LicenseManager.Instance.IsTranslatorEdition();
            // A missing active solution counts as not a translation package.
            bool isTranslationPackage = (SolutionManager.Instance.ActiveSolution != null) ? SolutionManager.Instance.ActiveSolution.IsTranslationPackage : false;

            nameTextEdit.Enabled = (!isTranslator && !isTranslationPackage);
            projectFileButtonEdit.Enabled = (!isTranslator && !isTranslationPackage);
            // This check keeps SetVSProjectFile and the Name assignment from receiving empty input
            // when OK is pressed.
            okButton.Enabled = (!projectFileButtonEdit.Text.IsEmptyString() && nameTextEdit.Text.Trim().Count() > 0);

        }

        private void PopulateControls()
        {
            if (_project != null)
            {
                nameTextEdit.Text = _project.Name;
                projectFileButtonEdit.Text = _project.VisualStudioProjectFilename;
                // A null ResourcesPath leaves the designer default "Resources" in the field.
                if (_project.ResourcesPath != null)
                {
                    resourcesFolderNameTextEdit.Text = _project.ResourcesPath;
                }
            }
        }

        private void projectFileButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (openVSProjectDialog.ShowDialog(this) == DialogResult.OK)
            {
                projectFileButtonEdit.Text = openVSProjectDialog.FileName;
                UpdateControls();
            }
        }

        private void VSAspDotNetCoreProjectPropertiesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK button's DialogResult sets this, so Cancel or closing the window saves
            // nothing.
            if (DialogResult == DialogResult.OK)
            {
                SaveData();
            }
        }

        private void SaveData()
        {
            if (_project == null)
            {
                // A project created here has read no resource files, because the parameterless
                // constructor skips all reading.
                _project = new VSAspDotNetCoreLocalizationProject();
            }

            _project.Name = nameTextEdit.Text;
            _project.SetVSProjectFile(projectFileButtonEdit.Text);
            // resources folder name is optional
            if (resourcesFolderNameTextEdit.Text?.Trim().Length > 0)
            {
                // A blank field leaves the project's existing ResourcesPath unchanged instead of
                // clearing it.
                _project.SetResourcesPath(resourcesFolderNameTextEdit.Text.Trim());
            }
        }

        private void projectFileButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (projectFileButtonEdit.EditValue != null)
            {
                string projectName = Path.GetFileNameWithoutExtension(projectFileButtonEdit.EditValue.ToString());
                // Only an empty name is filled, so a name the user typed is never overwritten by a
                // later file choice.
                if (!string.IsNullOrEmpty(projectName) && string.IsNullOrWhiteSpace(nameTextEdit.Text))
                {
                    nameTextEdit.Text = projectName;
                }
            }
            UpdateControls();
        }

        private void nameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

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
        /// Designer layout. The resources field starts as "Resources", and the file dialog's filter
        /// string is loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VSAspDotNetCoreProjectPropertiesDlg));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.projectFileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.resourcesFolderNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.openVSProjectDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectFileButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesFolderNameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 72);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(64, 13);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Project Name";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(12, 91);
            this.nameTextEdit.MaximumSize = new System.Drawing.Size(357, 20);
            this.nameTextEdit.MinimumSize = new System.Drawing.Size(357, 20);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Properties.MaxLength = 50;
            this.nameTextEdit.Size = new System.Drawing.Size(357, 20);
            toolTipTitleItem1.Text = "Solution Name";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Name of the Solution will be used to label the root node of the solution file tree" +
    ".";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.nameTextEdit.SuperTip = superToolTip1;
            this.nameTextEdit.TabIndex = 2;
            this.nameTextEdit.EditValueChanged += new System.EventHandler(this.nameTextEdit_EditValueChanged);
            // 
            // projectFileButtonEdit
            // 
            this.projectFileButtonEdit.Location = new System.Drawing.Point(12, 41);
            this.projectFileButtonEdit.Name = "projectFileButtonEdit";
            this.projectFileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.projectFileButtonEdit.Size = new System.Drawing.Size(357, 20);
            this.projectFileButtonEdit.TabIndex = 1;
            this.projectFileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.projectFileButtonEdit_ButtonClick);
            this.projectFileButtonEdit.EditValueChanged += new System.EventHandler(this.projectFileButtonEdit_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(114, 13);
            this.labelControl1.TabIndex = 21;
            this.labelControl1.Text = "Visual Studio project file";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(294, 179);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(213, 179);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 123);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(257, 13);
            this.labelControl2.TabIndex = 26;
            this.labelControl2.Text = "Resources Folder Path (relative path from csproj file )";
            // 
            // resourcesFolderNameTextEdit
            // 
            this.resourcesFolderNameTextEdit.EditValue = "Resources";
            this.resourcesFolderNameTextEdit.Location = new System.Drawing.Point(12, 142);
            this.resourcesFolderNameTextEdit.Name = "resourcesFolderNameTextEdit";
            this.resourcesFolderNameTextEdit.Properties.MaxLength = 50;
            this.resourcesFolderNameTextEdit.Size = new System.Drawing.Size(357, 20);
            toolTipTitleItem2.Text = "Solution Name";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Name of the Solution will be used to label the root node of the solution file tree" +
    ".";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.resourcesFolderNameTextEdit.SuperTip = superToolTip2;
            this.resourcesFolderNameTextEdit.TabIndex = 3;
            // 
            // openVSProjectDialog
            // 
            this.openVSProjectDialog.DefaultExt = "*.csproj";
            this.openVSProjectDialog.Filter = resources.GetString("openVSProjectDialog.Filter");
            this.openVSProjectDialog.Title = "Select Visual Studio project";
            // 
            // VSAspDotNetCoreProjectPropertiesDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(375, 214);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.resourcesFolderNameTextEdit);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.projectFileButtonEdit);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VSAspDotNetCoreProjectPropertiesDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ASP .Net Core Localization Project";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VSAspDotNetCoreProjectPropertiesDlg_FormClosing);
            this.Load += new System.EventHandler(this.VSAspDotNetCoreProjectPropertiesDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectFileButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesFolderNameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.ButtonEdit projectFileButtonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit resourcesFolderNameTextEdit;
        private System.Windows.Forms.OpenFileDialog openVSProjectDialog;

        #endregion

        #endregion
    }
}
