using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.Properties;
using DevExpress.XtraEditors;

namespace Babylon
{
    /// <summary>
    /// Legacy import: copies the translations of another Visual Studio project into the strings of the open solution
    /// that have the same file and name.
    /// </summary>
    public class ImportFromProjectDlg : XtraForm
    {
        private readonly LocalizationSolution.LocalizationSolution _solution = SolutionManager.Instance.ActiveSolution;
        private readonly OpenFileDialog _openFileDialog = new OpenFileDialog { Filter = "Visual Studio projects (*.csproj;*.vbproj)|*.csproj;*.vbproj" };
        private readonly LabelControl _resultLabelControl = new LabelControl { Location = new Point(12, 45) };

        public ImportFromProjectDlg()
        {
            var importButton = new SimpleButton { Text = "Import...", Location = new Point(12, 12), Size = new Size(100, 23) };
            importButton.Click += ImportButton_Click;
            var closeButton = new SimpleButton { Text = "Close", Location = new Point(287, 75), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { importButton, _resultLabelControl, closeButton });
            CancelButton = closeButton;
            ClientSize = new Size(374, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import translations from a project";
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            if (_openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                _resultLabelControl.Text = string.Format("{0} translations imported.", Import(_openFileDialog.FileName));
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the project and copies its translations (not its invariant texts) into the solution; returns how many texts were taken.
        /// </summary>
        internal int Import(string projectFilename)
        {
            var source = LocalizationProjectFactory.CreateVSLocalizationProject(projectFilename, _solution.InvariantLocale, false, true);
            var comparer = Comparer<ResourceItem>.Create(ResourceItem.CompareByFilenameAndName);
            var sourceItems = new List<ResourceItem>(source.Items);
            sourceItems.Sort(comparer);
            int count = 0;
            foreach (ResourceItem item in _solution.Items)
            {
                int pos = sourceItems.BinarySearch(item, comparer);
                if (pos < 0)
                {
                    continue;
                }
                foreach (LocaleItem localeItem in sourceItems[pos].LocaleItems)
                {
                    if (localeItem.Locale != "nn-nn" && !string.IsNullOrEmpty(localeItem.Text) && item.GetLocaleItem(localeItem.Locale)?.Text != localeItem.Text)
                    {
                        if (!_solution.Locales.Contains(localeItem.Locale))
                        {
                            _solution.AddLocale(localeItem.Locale);
                        }
                        item.SetLocaleText(localeItem.Locale, localeItem.Text, false);
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
