using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.Common_UI;
using Babylon.ImportExport;
using Babylon.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Babylon
{
    /// <summary>
    /// Exports the strings of the solution or of one project to an Excel file or to XLIFF files (one per locale in a folder).
    /// </summary>
    public partial class ExportToFileDlg : XtraForm
    {
        private readonly ImportExportFileType _exportType;
        private readonly LocalizationSolution.LocalizationSolution _solution;
        private List<string> _activeLocales = new List<string>();
        private bool _exporting;

        public ExportToFileDlg(ImportExportFileType exportType)
        {
            InitializeComponent();
            _exportType = exportType;
            _solution = SolutionManager.Instance.ActiveSolution;
            if (_exportType == ImportExportFileType.Xliff)
            {
                Text = "Export resource strings to Xliff";
                targetLabelControl.Text = "Folder:";
            }
        }

        public List<string> ActiveLocales
        {
            set { _activeLocales = value ?? new List<string>(); }
        }

        private void ExportToFileDlg_Load(object sender, EventArgs e)
        {
            filterImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(_solution, 0));
            foreach (Project project in _solution.Projects)
            {
                filterImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(project, 1));
            }
            filterImageComboBoxEdit.SelectedIndex = 0;

            var defaultLocales = _solution.GetDefaultFileExportLocales().ToList();
            foreach (string locale in _activeLocales)
            {
                string description = locale == "" ? Resources.txt_InvariantLocale : GlobalizationTools.Instance.GetLocaleDescription(locale) + " [" + locale + "]";
                localesCheckedListBoxControl.Items.Add(new CheckedListBoxItem(locale, defaultLocales.Count == 0 || defaultLocales.Contains(locale)) { Description = description });
            }

            string directory = _solution.GetDefaultFileExportDirectory();
            if (directory != null)
            {
                saveFileDialog.InitialDirectory = directory;
                folderBrowserDialog.SelectedPath = directory;
            }
            UpdateControls();
        }

        private void UpdateControls()
        {
            exportButton.Enabled = !_exporting && targetButtonEdit.Text.Length > 0 && localesCheckedListBoxControl.CheckedItemsCount > 0;
            closeButton.Enabled = !_exporting;
        }

        private void TargetButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (_exportType == ImportExportFileType.Xliff)
            {
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    targetButtonEdit.Text = folderBrowserDialog.SelectedPath;
                }
            }
            else if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                targetButtonEdit.Text = saveFileDialog.FileName;
            }
            UpdateControls();
        }

        private void LocalesCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateControls();
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            var locales = localesCheckedListBoxControl.CheckedItems.Select(i => (string)i.Value).ToList();
            var definition = new ExportDefinition(targetButtonEdit.Text, locales, filterImageComboBoxEdit.EditValue)
            {
                ExportToBeTranslated = toBeTranslatedCheckEdit.Checked,
                ExportPartiallyTranslated = partiallyTranslatedCheckEdit.Checked,
                ExportChanged = changedCheckEdit.Checked,
                ExportTranslated = translatedCheckEdit.Checked,
                ExportDoNotTranslate = doNotTranslateCheckEdit.Checked,
                ExportAutoTranslated = autoTranslatedCheckEdit.Checked,
                ExportToReview = toReviewCheckEdit.Checked,
                ExportError = errorCheckEdit.Checked,
                ExportApproved = approvedCheckEdit.Checked
            };
            try
            {
                Cursor = Cursors.WaitCursor;
                _exporting = true;
                UpdateControls();
                if (_exportType == ImportExportFileType.Xliff)
                {
                    new XliffExporter(definition).Export(Progress);
                }
                else
                {
                    new FileExporter(definition).Export(Progress);
                }
                _solution.SaveDefaultFileExportLocales(new List<string>(locales));
                _solution.SaveDefaultFileExportDirectory(_exportType == ImportExportFileType.Xliff ? definition.Target : Path.GetDirectoryName(definition.Target));
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(Resources.txt_ErrorWritingFile, definition.Target, ex.Message),
                                    Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _exporting = false;
                Cursor = Cursors.Default;
                UpdateControls();
            }
        }

        private void Progress(int processed, int total, int errors)
        {
            progressBarControl.Properties.Maximum = total;
            progressBarControl.Position = processed;
            Application.DoEvents();
        }
    }
}
