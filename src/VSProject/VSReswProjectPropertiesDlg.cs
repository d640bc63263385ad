using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.VSProject
{
    /// <summary>
    /// Visual Studio project file and resources folder of a .resw project; makes a new project shell when none is given.
    /// </summary>
    public class VSReswProjectPropertiesDlg : XtraForm
    {
        private VSResxwLocalizationProject _project;
        private TextEdit projectFileTextEdit = new TextEdit();
        private TextEdit resourcesPathTextEdit = new TextEdit { Text = "Strings" };
        private SimpleButton okButton = new SimpleButton();
        private OpenFileDialog projectDialog = new OpenFileDialog { Filter = "Visual Studio projects (*.csproj; *.vbproj)|*.csproj;*.vbproj|All files (*.*)|*.*" };

        public VSResxwLocalizationProject Project
        {
            get { return _project; }
            set { _project = value; }
        }

        public VSReswProjectPropertiesDlg()
        {
            Text = "Visual Studio project (.resw)";
            DialogLayout.Build(this, okButton,
                DialogLayout.Field("Visual Studio project file", projectFileTextEdit, projectDialog),
                DialogLayout.Field("Resources folder (relative to the project file)", resourcesPathTextEdit));
            projectFileTextEdit.TextChanged += (s, e) => UpdateControls();
            resourcesPathTextEdit.TextChanged += (s, e) => UpdateControls();
            Load += (s, e) => { PopulateControls(); UpdateControls(); };
            FormClosing += VSReswProjectPropertiesDlg_FormClosing;
        }

        private void PopulateControls()
        {
            if (_project != null)
            {
                projectFileTextEdit.Text = _project.VisualStudioProjectFilename;
                resourcesPathTextEdit.Text = _project.ResourcesPath;
            }
        }

        private void UpdateControls()
        {
            bool readOnly = LicenseManager.Instance.IsTranslatorEdition() || (SolutionManager.Instance.ActiveSolution?.IsTranslationPackage ?? false);
            projectFileTextEdit.Enabled = !readOnly;
            resourcesPathTextEdit.Enabled = !readOnly;
            okButton.Enabled = !projectFileTextEdit.Text.IsEmptyString() && !resourcesPathTextEdit.Text.IsEmptyString();
        }

        private void VSReswProjectPropertiesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            if (_project == null)
                _project = new VSResxwLocalizationProject();
            _project.SetVSProjectFile(projectFileTextEdit.Text.Trim());
            _project.SetResourcesPath(resourcesPathTextEdit.Text.Trim());
        }
    }
}
