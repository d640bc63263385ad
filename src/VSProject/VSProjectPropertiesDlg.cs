using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.VSProject
{
    /// <summary>
    /// Name, Visual Studio project file and form preview assembly of a Visual Studio (.resx) project.
    /// </summary>
    public class VSProjectPropertiesDlg : XtraForm
    {
        private VSLocalizationProject _project;
        private TextEdit nameTextEdit = new TextEdit();
        private TextEdit projectFileTextEdit = new TextEdit();
        private TextEdit previewAssemblyTextEdit = new TextEdit();
        private SimpleButton okButton = new SimpleButton();
        private OpenFileDialog projectDialog = new OpenFileDialog { Filter = "Visual Studio projects (*.csproj; *.vbproj)|*.csproj;*.vbproj|All files (*.*)|*.*" };
        private OpenFileDialog assemblyDialog = new OpenFileDialog { Filter = "Assemblies (*.exe; *.dll)|*.exe;*.dll|All files (*.*)|*.*" };

        public VSLocalizationProject Project
        {
            get { return _project; }
            set { _project = value ?? throw new ArgumentNullException("project"); }
        }

        public VSProjectPropertiesDlg()
        {
            Text = "Visual Studio project";
            DialogLayout.Build(this, okButton,
                DialogLayout.Field("Project name", nameTextEdit),
                DialogLayout.Field("Visual Studio project file", projectFileTextEdit, projectDialog),
                DialogLayout.Field("Form preview assembly (build output)", previewAssemblyTextEdit, assemblyDialog));
            nameTextEdit.Properties.MaxLength = 50;
            nameTextEdit.TextChanged += (s, e) => UpdateControls();
            projectFileTextEdit.TextChanged += (s, e) => UpdateControls();
            Load += (s, e) => { PopulateControls(); UpdateControls(); };
            FormClosing += VSProjectPropertiesDlg_FormClosing;
        }

        private void PopulateControls()
        {
            if (_project != null)
            {
                nameTextEdit.Text = _project.Name;
                projectFileTextEdit.Text = _project.VisualStudioProjectFilename;
                previewAssemblyTextEdit.Text = _project.FormPreviewAssemblyPath;
            }
        }

        private void UpdateControls()
        {
            bool readOnly = LicenseManager.Instance.IsTranslatorEdition() || (SolutionManager.Instance.ActiveSolution?.IsTranslationPackage ?? false);
            nameTextEdit.Enabled = !readOnly;
            projectFileTextEdit.Enabled = !readOnly;
            okButton.Enabled = !projectFileTextEdit.Text.IsEmptyString() && !nameTextEdit.Text.IsEmptyString();
        }

        private void VSProjectPropertiesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            if (_project == null)
                _project = new VSLocalizationProject();
            _project.Name = nameTextEdit.Text.Trim();
            _project.SetVSProjectFile(projectFileTextEdit.Text.Trim());
            if (!previewAssemblyTextEdit.Text.IsEmptyString())
                _project.SetFormPreviewAssembly(previewAssemblyTextEdit.Text.Trim());
        }
    }
}
