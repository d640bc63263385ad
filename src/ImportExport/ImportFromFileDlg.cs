/*
 * Lets the user import resource strings from an Excel or Xliff file into the solution that was
 * active when the dialog opened, then lists the problem rows in a grid. Load calls SetupForm,
 * which fills the project filter and quality-status combos and binds the grid to _resultItems.
 * Picking a file creates _fileImporter, decides whether a target project must be chosen, and fills
 * the locale checklist. ImportButton_Click builds an ImportDefinition from the checkboxes and
 * combos and runs the import, passing Progress as the per-item callback. UpdateControls
 * re-evaluates which controls are enabled after each state change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Babylon.Properties;
using Babylon.VSProject;
using System.IO;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using Babylon.LocalizationSolution;
using DevExpress.XtraEditors.Controls;
using Babylon.Common_UI;

namespace Babylon.ImportExport
{
    public partial class ImportFromFileDlg : XtraForm
    {
        /// <summary>
        /// Wraps a locale name so the checklist can show readable text while GetCheckedLocales
        /// still recovers the raw name.
        /// </summary>
        private struct LocaleItem
        {
            public string Name;
            public string EnglishName;

            public LocaleItem(string name)
            {
                Name = name;
                // The description is looked up once, here, not on every repaint.
                EnglishName = GlobalizationTools.Instance.GetLocaleDescription(Name);
            }
            public override string ToString()
            {
                // The item's display text is the description followed by the raw name in brackets.
                return EnglishName + "[" + Name + "]";
            }

        }
        /// <summary>
        /// Grid rows: only results whose Result is not None, appended by Progress. Cleared when a
        /// new file is chosen and when an import starts.
        /// </summary>
        private readonly List<ImportResultItem> _resultItems = new List<ImportResultItem>();
        /// <summary>
        /// Replaced on each successful file read and set to null when the read throws.
        /// </summary>
        private IImporter _fileImporter;
        /// <summary>
        /// True only while ImportButton_Click runs; UpdateControls uses it to disable the inputs.
        /// </summary>
        private bool _importing = false;

        private LocalizationSolution.LocalizationSolution _solution;
        /// <summary>
        /// True when the chosen file carries no project information, which enables the filter combo
        /// so the user picks the target.
        /// </summary>
        private bool _projectSelectionRequired;
        private ImportExportFileType _importType;

        /// <summary>
        /// Only Excel and Xliff set a title here; any other value keeps the title from resources.
        /// The solution is captured once, at construction.
        /// </summary>
        public ImportFromFileDlg(ImportExportFileType importType)
        {
            InitializeComponent();
            _importType = importType;

            switch (_importType)
            {
                case ImportExportFileType.Excel: this.Text = "Import resource strings from MS Excel"; break;
                case ImportExportFileType.Xliff: this.Text = "Import resource strings from Xliff"; break;
            }
            _solution = SolutionManager.Instance.ActiveSolution;
        }

        /// <summary>
        /// Prepare the form
        /// </summary>
        private void SetupForm()
        {
            //Add all projects to the filter combo
            var item = new ImageComboBoxItem(_solution, 0);
            // Index 0 is the whole solution and is the default selection set below.
            filterImageComboBoxEdit.Properties.Items.Add(item);
            foreach (Project project in _solution.Projects)
            {
                // VSLocalizationProject entries get image 2 and other projects get image 1, so the
                // two kinds look different in the combo.
                if (project is VSLocalizationProject)
                {
                    item = new ImageComboBoxItem(project, 2);
                }
                else
                {
                    item = new ImageComboBoxItem(project, 1);
                }
                filterImageComboBoxEdit.Properties.Items.Add(item);
            }
            filterImageComboBoxEdit.SelectedIndex = 0;

            //Add all quality status possibilities
            qualityStatusImageComboBoxEdit.Properties.Items.Clear();
            // Only the five statuses listed below are offered; any other enum value is skipped.
            foreach (QualityStatus qs in Enum.GetValues(typeof(QualityStatus)))
            {
                switch (qs)
                {
                    case QualityStatus.Approved:
                    case QualityStatus.AutoTranslated:
                    case QualityStatus.ToReview:
                    case QualityStatus.Error:
                    case QualityStatus.Warning:
                        item = new ImageComboBoxItem();
                        item.Description = ResourceTools.GetEnumItemText(typeof (QualityStatus), qs.ToString());
                        item.Value = qs;
                        // The image position is one less than the status's numeric value, so a
                        // status whose value is 3 shows image 2.
                        item.ImageIndex = (int)qs - 1;
                        qualityStatusImageComboBoxEdit.Properties.Items.Add(item);
                        break;
                }
            }

            // Preselects the second item added, which depends on the enum's declaration order.
            qualityStatusImageComboBoxEdit.SelectedIndex = 1;
            // The grid is bound to the list itself, so later changes to the list only appear after
            // RefreshDataSource.
            gridControl.DataSource = _resultItems;

            UpdateControls();
        }
        /// <summary>
        /// Update all controls
        /// </summary>
        private void UpdateControls()
        {
            filterImageComboBoxEdit.Enabled = !_importing && _projectSelectionRequired;
            // Import needs a file path and at least one checked locale. After a failed read the
            // checklist is cleared, so the button stays disabled even though the path text
            // remains.
            importButton.Enabled = !_importing && 
                                    !string.IsNullOrEmpty(selectFileButtonEdit.Text) &&
                                    localesCheckedListBoxControl.CheckedItemsCount > 0;
            localesCheckedListBoxControl.Enabled = !_importing;
            approvedCheckEdit.Enabled = !_importing;
            toReviewCheckEdit.Enabled = !_importing;
            errorCheckEdit.Enabled = !_importing;
            autoTranslatedCheckEdit.Enabled = !_importing;
            qualityStatusImageComboBoxEdit.Enabled = !_importing;
            // Evaluated only when UpdateControls runs. Progress does not call it, so the button
            // picks up new rows in the import's finally block.
            exportResultsButton.Enabled = gridControl.DefaultView.DataRowCount>0;
        }

        private void ImportFromFileDlg_Load(object sender, EventArgs e)
        {
            SetupForm();
        }

        /// <summary>
        /// Both branches differ only in the dialog and the importer class. The path is shown in the
        /// box before reading, so it stays visible when reading fails.
        /// </summary>
        private void SelectFileButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (_importType == ImportExportFileType.Xliff)
            {
                if (openFileDialogXliff.ShowDialog() == DialogResult.OK)
                {
                    selectFileButtonEdit.Text = openFileDialogXliff.FileName;

                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        _resultItems.Clear();

                        _fileImporter = new XliffImporter(selectFileButtonEdit.Text);
                        // Without project information in the file, the user must pick a solution
                        // or project in the filter combo.
                        _projectSelectionRequired = !_fileImporter.ProjectInformationAvailable();
                        PopulateLocalesChecklist();
                    }
                    catch (Exception ex)
                    {
                        // Resets to a state where Import stays disabled, because no locales remain
                        // checked.
                        _fileImporter = null;
                        localesCheckedListBoxControl.Items.Clear();
                        XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, selectFileButtonEdit.Text, ex.Message),
                                     Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        UpdateControls();
                    }
                }
            }
            else
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    selectFileButtonEdit.Text = openFileDialog.FileName;

                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        _resultItems.Clear();

                        _fileImporter = new FileImporter(selectFileButtonEdit.Text);
                        _projectSelectionRequired = !_fileImporter.ProjectInformationAvailable();
                        PopulateLocalesChecklist();
                    }
                    catch (Exception ex)
                    {
                        _fileImporter = null;
                        localesCheckedListBoxControl.Items.Clear();
                        XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, selectFileButtonEdit.Text, ex.Message),
                                     Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        UpdateControls();
                    }
                }
            }
        }

        private void PopulateLocalesChecklist()
        {
            // Each locale is added already checked, so Import becomes available as soon as a
            // readable file with locales is loaded.
            localesCheckedListBoxControl.Items.Clear();
            try
            {
                // BeginUpdate is inside the try, so EndUpdate runs even if GetLocales throws.
                localesCheckedListBoxControl.BeginUpdate();
                foreach (string locale in _fileImporter.GetLocales())
                {
                    localesCheckedListBoxControl.Items.Add(new LocaleItem(locale), true);
                }
            }
            finally
            {
                localesCheckedListBoxControl.EndUpdate();
            }
        }

        /// <summary>
        /// Asks for confirmation first; answering No changes nothing.
        /// </summary>
        private void ImportButton_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(Resources.txt_FileImportConfirmation, Resources.txt_Warning, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    _importing = true;
                    _resultItems.Clear();
                    // Clears the rows from any previous run before the new import adds rows.
                    gridControl.RefreshDataSource();
                    UpdateControls();

                    var definition = new ImportDefinition
                    {
                        LocalesToImport = GetCheckedLocales(),
                        OverwriteApproved = approvedCheckEdit.Checked,
                        OverwriteToReview = toReviewCheckEdit.Checked,
                        OverwriteError = errorCheckEdit.Checked,
                        OverwriteAutoTranslated = autoTranslatedCheckEdit.Checked,
                        ImportInvariantComment = importInvariantCheckEdit.Checked,
                        ImportQualityStatus = (QualityStatus)qualityStatusImageComboBoxEdit.EditValue
                    };

                    LocalizationProject project = null;
                    // When the file names its own projects, project stays null and Source is left
                    // unset.
                    if (!_fileImporter.ProjectInformationAvailable())
                    {
                        var filterItem = filterImageComboBoxEdit.Properties.Items[filterImageComboBoxEdit.SelectedIndex];
                        // A solution entry becomes the Source with no project; a project entry is
                        // passed as project. Any other value throws a plain Exception, which these
                        // handlers do not catch; it propagates after finally resets the state.
                        if (filterItem.Value is Solution)
                        {
                            definition.Source = filterItem.Value;
                            project = null;
                        }
                        else if (filterItem.Value is LocalizationProject)
                        {
                            project = filterItem.Value as LocalizationProject;
                        }
                        else
                        {
                            throw new Exception("unkown item type");
                        }
                    }

                    // Runs on the UI thread and calls Progress for each item. Progress pumps
                    // messages, while the inputs stay disabled by _importing.
                    _fileImporter.Import(_solution, project, definition, Progress);
                }
                catch (IOException ex)
                {
                    XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, ex.Message),
                                     Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (UnauthorizedAccessException ex)
                {
                    XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, ex.Message),
                                     Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    _importing = false;
                    UpdateControls();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The range is reset on every call from the importer's counts. With ItemCount 50 and
        /// ProcessedCount 9, the bar spans 1 to 50 and sits at 10. A None result only updates
        /// counters and pumps messages. Known failures get a localized message and a grid row. Any
        /// other code throws.
        /// </summary>
        private void Progress(ImportResultItem result)
        {
            progressBarControl.Properties.Minimum = 1;
            progressBarControl.Properties.Maximum = _fileImporter.ItemCount;
            progressBarControl.Position = _fileImporter.ProcessedCount + 1;
            errorLabelControl.Text = _fileImporter.ErrorCount.ToString();
            processedLabelControl.Text = _fileImporter.ProcessedCount.ToString();

            switch (result.Result)
            {
                case ImportResult.None:
                    Application.DoEvents();
                    return;
                case ImportResult.InvalidOrMissingNames:
                    result.Message = Resources.err_ImportInvalidName;
                    break;
                case ImportResult.ResourceStringNotFound:
                    result.Message = string.Format(Resources.err_ImportResourceStringNotFound, result.ResourceName, result.Filename);
                    break;
                case ImportResult.UnknownProject:
                    result.Message = string.Format(Resources.err_ImportUnknownProject, result.ProjectFilename);
                    break;
                case ImportResult.LocaleNotFound:
                    result.Message = string.Format(Resources.err_LocaleNotFound, result.Locale);
                    break;
                default:
                    throw new Exception("Invalid error code");
            }
            _resultItems.Add(result);
            gridControl.RefreshDataSource();
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the raw names of the checked items, in checklist order.
        /// </summary>
        private List<string> GetCheckedLocales()
        {
            var result = new List<string>();
            foreach (CheckedListBoxItem checkedItem in localesCheckedListBoxControl.CheckedItems)
            {
                result.Add(((LocaleItem) checkedItem.Value).Name);
            }
            return result;
        }

        /// <summary>
        /// Shared by the four overwrite checkboxes.
        /// </summary>
        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Wired only to the Excel dialog. The extension check ignores case, so "Book.XLSX" is
        /// accepted. Anything other than .xlsx or .xls sets Cancel, which keeps the dialog open.
        /// </summary>
        private void OpenFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            string extension = Path.GetExtension(openFileDialog.FileName).ToLower();
            e.Cancel = extension != ".xlsx" && extension != ".xls";
        }

        private void LocalesCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Shows the hovered cell's full text as a tooltip. Returns without one when the pointer is
        /// not over a data cell.
        /// </summary>
        private void ToolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            DevExpress.Utils.ToolTipControlInfo info = null;
            var view = gridControl.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
            {
                return;
            }

            GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);
            if (hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell && hi.RowHandle >= 0)
            {
                // The tooltip key combines the hit kind and the row handle, e.g. "RowCell3" for
                // row 3.
                object objCell = hi.HitTest.ToString() + hi.RowHandle.ToString();

                // Converts the view's row handle to a position in _resultItems before indexing.
                ImportResultItem resultItem = _resultItems[gridView.GetDataSourceRowIndex(hi.RowHandle)];
                if (resultItem != null)
                {
                    string text = "";
                    if (hi.Column == MessageGridColumn)
                    {
                        text = resultItem.Message;
                    }
                    else if (hi.Column == projectGridColumn)
                    {
                        text = resultItem.ProjectFilename;
                    }
                    else if (hi.Column == fileGridColumn)
                    {
                        text = resultItem.Filename;
                    }
                    else if (hi.Column == resourceStringColumn)
                    {
                        text = resultItem.ResourceName;
                    }

                    // A column not matched above gives an empty tooltip text.
                    info = new DevExpress.Utils.ToolTipControlInfo(objCell, text);
                    e.Info = info;
                }
            }
        }

        /// <summary>
        /// Writes the grid's rows as CSV to the chosen path; the default name is results.csv.
        /// </summary>
        private void ExportResultsButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                gridControl.ExportToCsv(saveFileDialog.FileName);
            }
        }
    }
}
