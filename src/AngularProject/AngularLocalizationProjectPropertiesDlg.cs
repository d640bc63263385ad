/*
 * Lets the user edit an Angular project's name and base directory. On Load the fields are filled
 * from the project, if one was given, and OK is enabled only while both fields are non-blank.
 * Closing with OK copies the field values into ProjectName and BaseDirectory, and onto the project
 * when there is one.
 */
using System;
using System.Windows.Forms;

namespace Babylon.AngularProject
{
    public partial class AngularLocalizationProjectPropertiesDlg : DevExpress.XtraEditors.XtraForm
    {
        private AngularLocalizationProject _project;

        public AngularLocalizationProjectPropertiesDlg(AngularLocalizationProject project)
        {
            // Given a project, edits are written straight onto it; the parameterless constructor
            // leaves _project null, so the values only reach the two properties.
            _project = project ?? throw new ArgumentNullException(nameof(project));

            InitializeComponent();
        }

        public AngularLocalizationProjectPropertiesDlg()
        {
            InitializeComponent();
        }

        public string ProjectName { get; set; }
        public string BaseDirectory { get; set; }

        private void AngularLocalizationProjectPropertiesDlg_Load(object sender, EventArgs e)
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
            // Both fields are required; whitespace alone counts as empty.
            okButton.Enabled = !string.IsNullOrWhiteSpace(projectNameTextEdit.Text)
                               && !string.IsNullOrWhiteSpace(baseDirectoryButtonEdit.Text);
        }

        private void PopulateControls()
        {
            if (_project!=null)
            {
                projectNameTextEdit.Text = _project.Name;
                baseDirectoryButtonEdit.Text = _project.BaseDirectory;
            }
        }

        private void AngularLocalizationProjectPropertiesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A false result from SaveData cancels the close and keeps the dialog open; as
            // written, SaveData always returns true.
            if(DialogResult == DialogResult.OK && !SaveData())
            {
                e.Cancel = true;
            }
        }

        private bool SaveData()
        {
            BaseDirectory = baseDirectoryButtonEdit.Text;
            ProjectName = projectNameTextEdit.Text;

            if (_project != null)
            {
                _project.Name = ProjectName;
                // The project's BaseDirectory setter marks it changed and raises its change event.
                _project.BaseDirectory = BaseDirectory;
            }

            return true;
        }

        private void BaseDirectoryButtonEdit_ButtonClick(
            object sender,
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Cancelling the folder picker keeps the old path; the OK state is refreshed either
            // way.
            if (selectFolderDialog.ShowDialog() == DialogResult.OK)
            {
                baseDirectoryButtonEdit.Text = selectFolderDialog.SelectedPath;
            }
            UpdateControls();
        }

        private void projectNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
    }
}
