/*
 * Runs a three-page wizard that collects the settings for a new localization solution: a name, an
 * invariant locale, two option flags and a list of projects. The welcome page is checked before
 * the user may move past it. Projects are added from a drop-down menu, and each menu item opens
 * its own dialog and appends a typed parameter object to a list that the list box shows. The
 * entered values are copied into backing fields only when the form closes with DialogResult.OK, so
 * callers should read the public properties after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Babylon.Properties;
using System.Data;
using System.IO;

namespace Babylon.LocalizationSolution
{
    public partial class NewSolutionDlg : XtraForm
    {
        /// <summary>
        /// Null until the form closes with OK, because FormClosing is the only place that sets
        /// _solutionName.
        /// </summary>
        public string SolutionName { get { return _solutionName; } }
        public string InvariantLocale { get { return _invariantLocale; } }
        public bool AutoDoNotTranslate { get { return _autoDoNotTranslate; } }
        public bool AllowEditingInvariant { get { return _allowEditingInvariant; } }
        /// <summary>
        /// Returns the same list the list box is bound to and that the add and remove handlers
        /// change. It is filled while the dialog is open, even if the user later cancels.
        /// </summary>
        public List<NewProjectParams> ProjectParams { get { return _projectParams; } }
        
        string _solutionName;
        bool   _autoDoNotTranslate;
        bool   _allowEditingInvariant;
        string _invariantLocale;

        List<NewProjectParams> _projectParams = new List<NewProjectParams>();

        public NewSolutionDlg()
        {
            InitializeComponent();
        }

        private void NewSolutionDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling through the wizard calls Close without setting OK, so the backing fields
            // keep their defaults in that case.
            if (DialogResult == DialogResult.OK)
            {
                _solutionName = nameTextEdit.Text;
                _autoDoNotTranslate = autoDoNotTranslateCheckEdit.Checked;
                _allowEditingInvariant = allowEditingInvariantCheckEdit.Checked;
                // Unboxes the chosen LocaleItem struct and keeps only its locale name. The
                // welcome-page check requires a selection before the user can leave that page.
                _invariantLocale = ((LocaleItem)invariantLanguageComboBoxEdit.SelectedItem).Name;
            }
        }

        private void NewSolutionDlg_Load(object sender, EventArgs e)
        {
            // Setup must run before UpdateControls, because it binds the list box that
            // UpdateControls reads the selection from.
            Setup();
            UpdateControls();
        }

        private void UpdateControls()
        {
            // The bound List<T> raises no change notifications, so the list box is redrawn by hand
            // after each add or remove.
            projectsListBoxControl.Refresh();
            // Disabled when nothing is selected (index -1), which keeps removeButton_Click from
            // calling RemoveAt with -1.
            removeButton.Enabled = projectsListBoxControl.SelectedIndex >= 0;
        }

        void Setup()
        {
            // Set invariant language combobox
            List<LocaleItem> locales = new List<LocaleItem>();
            // Locales with an empty name are skipped, so they never appear in the combo box.
            foreach (string localeName in GlobalizationTools.Instance.GetAllLocaleNames())
                if (localeName != "")
                    locales.Add(new LocaleItem(localeName));

            // sort by english name
            locales = locales.OrderBy(x => x.EnglishName).ToList();

            // Items are sorted by English description before being added. Setting SelectedIndex to
            // -1 leaves no default, so the user must pick a locale before leaving the welcome
            // page.
            invariantLanguageComboBoxEdit.SuspendLayout();
            invariantLanguageComboBoxEdit.Properties.Items.AddRange(locales);
            invariantLanguageComboBoxEdit.ResumeLayout();
            invariantLanguageComboBoxEdit.SelectedIndex = -1;

            projectsListBoxControl.DataSource = _projectParams;
        }

        /// <summary>
        /// Combo box entry that pairs a locale name with the description looked up once, when the
        /// item is built.
        /// </summary>
        private struct LocaleItem
        {
            public string Name;
            public string EnglishName;

            public LocaleItem(string name)
            {
                Name        = name;
                EnglishName = GlobalizationTools.Instance.GetLocaleDescription(Name);
            }

            public override string ToString()
            {
                // A locale named de-DE whose description is D is shown as "D[de-DE]".
                return EnglishName+"["+Name+"]";
            }
        };

        private void invariantLanguageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            Close();
        }

        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Validation applies only when leaving the welcome page, in either direction. Both
            // checks always run, so a missing name and a missing locale are flagged together
            // before the page change is cancelled.
            if (wizardControl.SelectedPage == welcomeWizardPage)
            {
                if (nameTextEdit.Text.Trim().Length == 0)
                {
                    nameTextEdit.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
                    nameTextEdit.ErrorText = Resources.err_SolutionNameMandatory;
                    e.Cancel = true;
                }

                if (invariantLanguageComboBoxEdit.SelectedIndex < 0)
                {
                    invariantLanguageComboBoxEdit.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
                    invariantLanguageComboBoxEdit.ErrorText = Resources.err_InvariantLocaleMandatory;
                    e.Cancel = true;
                }
            }
        }

        private void NewSolutionDlg_Shown(object sender, EventArgs e)
        {
            nameTextEdit.Focus();
        }

        private void addProjectDialog_FileOk(object sender, CancelEventArgs e)
        {
            // FileOk fires before the open-file dialog closes, so setting e.Cancel keeps it open
            // for another choice. Both checks run, which means a file that fails both shows two
            // message boxes.
            if (!LocalizationProjectFactory.IsFileExtensionSupported(Path.GetExtension(addProjectDialog.FileName)))
            {
                XtraMessageBox.Show(String.Format(Resources.err_UnsupportedExtension,
                                                  Path.GetExtension(addProjectDialog.FileName)),
                                    Resources.txt_Error,
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                e.Cancel = true;
            }

            // The duplicate test is an exact string match on StorageLocation against every project
            // already in the list. Projects added through the other menu items are not checked
            // here.
            if (_projectParams.Any(p => p.StorageLocation == addProjectDialog.FileName))
            {
                XtraMessageBox.Show(String.Format(Resources.err_DuplicateProject,
                                                  addProjectDialog.FileName),
                                    Resources.txt_Error,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        private void projectsListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Removes by the list box index. This works because the list box is bound directly to
            // _projectParams, so its indexes match the list's.
            _projectParams.RemoveAt(projectsListBoxControl.SelectedIndex);
            UpdateControls();
        }

        private void addDropDownButton_Click(object sender, EventArgs e)
        {
            // Opens the project-type menu from the main button part as well, not only from its
            // arrow.
            addDropDownButton.ShowDropDown();
        }

        /// <summary>
        /// Each add handler follows the same pattern: show a modal properties dialog, and only on
        /// OK build a parameter object, append it, and refresh the list.
        /// </summary>
        private void addGenericProjectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Babylon.GenericProject.GenericLocalizationProjectPropertiesDlg dlg = new Babylon.GenericProject.GenericLocalizationProjectPropertiesDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                NewGenericLocalizationProjectParams newProjectParams = new NewGenericLocalizationProjectParams();
                newProjectParams.StorageLocation  = dlg.StorageLocation;
                newProjectParams.Name = dlg.ProjectName;
                newProjectParams.ResourcesProviderName = dlg.ResourcesProviderName;
                _projectParams.Add(newProjectParams);
                UpdateControls();
            }
        }

        private void addVSProjectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (addProjectDialog.ShowDialog(this) == DialogResult.OK)
            {
                NewVSLocalizationProjectParams newProjectParams = new NewVSLocalizationProjectParams();
                newProjectParams.StorageLocation = addProjectDialog.FileName;
                newProjectParams.Name = Path.GetFileNameWithoutExtension(addProjectDialog.FileName);
                _projectParams.Add(newProjectParams);
                UpdateControls();
            }
        }

        private void addAngularProjectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Babylon.AngularProject.AngularLocalizationProjectPropertiesDlg dlg = new Babylon.AngularProject.AngularLocalizationProjectPropertiesDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                NewAngularLocalizationProjectParams newProjectParams = new NewAngularLocalizationProjectParams();
                // For this project type, StorageLocation holds the dialog's base directory rather
                // than a file path.
                newProjectParams.StorageLocation = dlg.BaseDirectory;
                newProjectParams.Name = dlg.ProjectName;
                _projectParams.Add(newProjectParams);
                UpdateControls();
            }
        }

        private void addVSDotNetCoreProjectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreProjectPropertiesDlg dlg = new Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreProjectPropertiesDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                NewVSDotNetCoreLocalizationProjectParams newProjectParams = new NewVSDotNetCoreLocalizationProjectParams();
                newProjectParams.StorageLocation = dlg.Project.Filename;
                newProjectParams.Name            = dlg.Project.Name;
                newProjectParams.ResourcesPath   = dlg.Project.ResourcesPath;
                _projectParams.Add(newProjectParams);
                UpdateControls();
            }
        }

        private void addVSresWProjectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Babylon.VSProject.VSReswProjectPropertiesDlg dlg = new Babylon.VSProject.VSReswProjectPropertiesDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                NewVSReswLocalizationProjectParams newProjectParams = new NewVSReswLocalizationProjectParams();
                newProjectParams.StorageLocation = dlg.Project.Filename;
                // The name comes from the project file name without its extension, while the .NET
                // Core handler above takes dlg.Project.Name directly.
                newProjectParams.Name = Path.GetFileNameWithoutExtension(dlg.Project.Filename);
                newProjectParams.ResourcesPath = dlg.Project.ResourcesPath;
                _projectParams.Add(newProjectParams);
                UpdateControls();
            }
        }
    }
}
