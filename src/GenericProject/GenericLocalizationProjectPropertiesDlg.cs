using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Babylon.ResourcesProvider;

namespace Babylon.GenericProject
{
    /// <summary>
    /// Name, storage location and resources provider of a generic project (a new one, or the one given).
    /// </summary>
    public class GenericLocalizationProjectPropertiesDlg : XtraForm
    {
        private GenericLocalizationProject _project;
        private TextEdit nameTextEdit = new TextEdit();
        private TextEdit storageLocationTextEdit = new TextEdit();
        private ComboBoxEdit providerComboBoxEdit = new ComboBoxEdit();
        private SimpleButton okButton = new SimpleButton();
        private SaveFileDialog storageDialog = new SaveFileDialog { Filter = "JSON files (*.json)|*.json|All files (*.*)|*.*", OverwritePrompt = false };

        public string ProjectName { get; private set; }
        public string StorageLocation { get; private set; }
        public string ResourcesProviderName { get; private set; }

        public GenericLocalizationProjectPropertiesDlg()
        {
            Text = "Generic project";
            DialogLayout.Build(this, okButton,
                DialogLayout.Field("Project name", nameTextEdit),
                DialogLayout.Field("Storage location (file or folder, relative to the solution)", storageLocationTextEdit, storageDialog),
                DialogLayout.Field("Resources provider", providerComboBoxEdit));
            nameTextEdit.Properties.MaxLength = 50;
            providerComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            providerComboBoxEdit.Properties.Items.AddRange(ResourcesProviderManager.Providers.Select(p => p.Name).ToArray());
            nameTextEdit.TextChanged += (s, e) => UpdateControls();
            storageLocationTextEdit.TextChanged += (s, e) => UpdateControls();
            providerComboBoxEdit.SelectedIndexChanged += (s, e) => UpdateControls();
            Load += (s, e) => { PopulateControls(); UpdateControls(); };
            FormClosing += GenericLocalizationProjectPropertiesDlg_FormClosing;
        }

        public GenericLocalizationProjectPropertiesDlg(GenericLocalizationProject project) : this()
        {
            _project = project ?? throw new ArgumentNullException(nameof(project));
        }

        private void PopulateControls()
        {
            if (_project != null)
            {
                nameTextEdit.Text = _project.Name;
                storageLocationTextEdit.Text = _project.StorageLocation;
                providerComboBoxEdit.SelectedItem = _project.ResourcesProviderName;
            }
            if (providerComboBoxEdit.SelectedIndex < 0 && providerComboBoxEdit.Items.Count > 0)
                providerComboBoxEdit.SelectedIndex = 0;
        }

        private void UpdateControls()
        {
            okButton.Enabled = !nameTextEdit.Text.IsEmptyString() && !storageLocationTextEdit.Text.IsEmptyString() && providerComboBoxEdit.SelectedIndex >= 0;
        }

        private void GenericLocalizationProjectPropertiesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            ProjectName = nameTextEdit.Text.Trim();
            StorageLocation = storageLocationTextEdit.Text.Trim();
            ResourcesProviderName = (string)providerComboBoxEdit.SelectedItem;
            if (_project != null)
            {
                _project.Name = ProjectName;
                _project.StorageLocation = StorageLocation;
                _project.ResourcesProviderName = ResourcesProviderName;
            }
        }
    }
}
