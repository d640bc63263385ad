using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Babylon.ResourcesProvider;
using Babylon.SCMIntegration;

namespace Babylon.LocalizationSolution
{
    /// <summary>
    /// Writes the resource files of the chosen projects and locales (into the projects' own folders or into a
    /// destination folder), through the source control commands of the settings when asked, and lists the results
    /// and the source control output. The chosen locales are remembered per solution.
    /// </summary>
    public class UpdateResourcesDlg : XtraForm
    {
        private CheckedListBoxControl localesCheckedListBoxControl = new CheckedListBoxControl { Bounds = new Rectangle(12, 30, 276, 130) };
        private CheckedListBoxControl projectsCheckedListBoxControl = new CheckedListBoxControl { Bounds = new Rectangle(296, 30, 276, 130) };
        private TextEdit destinationTextEdit = new TextEdit { Bounds = new Rectangle(12, 186, 530, 20) };
        private SimpleButton destinationButton = new SimpleButton { Text = "...", Bounds = new Rectangle(548, 185, 24, 22) };
        private CheckEdit scmCheckEdit = new CheckEdit { Text = "Use source control (commands of the settings)", Bounds = new Rectangle(12, 212, 560, 20), Checked = true };
        private ListView resultListView = new ListView { View = View.Details, FullRowSelect = true, Bounds = new Rectangle(12, 238, 560, 150) };
        private MemoEdit logMemoEdit = new MemoEdit { ReadOnly = true, Bounds = new Rectangle(12, 394, 560, 60) };
        private SimpleButton updateButton = new SimpleButton { Text = "Update", Bounds = new Rectangle(416, 464, 75, 23) };
        private SimpleButton closeButton = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(497, 464, 75, 23) };
        private FolderBrowserDialog destinationDialog = new FolderBrowserDialog();
        private bool _busy;

        public LocalizationSolution Solution { get; set; }

        public UpdateResourcesDlg()
        {
            Text = "Update resource files";
            ClientSize = new Size(584, 499);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            resultListView.Columns.Add("Project", 100);
            resultListView.Columns.Add("Result", 60);
            resultListView.Columns.Add("File", 180);
            resultListView.Columns.Add("Message", 210);
            Controls.AddRange(new Control[] {
                new LabelControl { Text = "Locales:", Location = new Point(12, 12) }, localesCheckedListBoxControl,
                new LabelControl { Text = "Projects:", Location = new Point(296, 12) }, projectsCheckedListBoxControl,
                new LabelControl { Text = "Destination folder (empty: the projects' own folders):", Location = new Point(12, 168) },
                destinationTextEdit, destinationButton, scmCheckEdit, resultListView, logMemoEdit, updateButton, closeButton });
            AcceptButton = updateButton;
            CancelButton = closeButton;
            destinationButton.Click += (s, e) => { if (destinationDialog.ShowDialog(this) == DialogResult.OK) destinationTextEdit.Text = destinationDialog.SelectedPath; };
            localesCheckedListBoxControl.ItemCheck += (s, e) => BeginInvoke(new Action(UpdateControls));
            projectsCheckedListBoxControl.ItemCheck += (s, e) => BeginInvoke(new Action(UpdateControls));
            updateButton.Click += (s, e) => UpdateResourceFiles();
            Load += UpdateResourcesDlg_Load;
            FormClosing += (s, e) => e.Cancel = _busy;
        }

        private void UpdateResourcesDlg_Load(object sender, EventArgs e)
        {
            List<string> defaultLocales = Solution.GetDefaultResxLocales().ToList();
            foreach (string locale in Solution.Locales.OrderBy(l => l))
            {
                string description = locale == "" ? "Invariant [" + Solution.InvariantLocale + "]" : GlobalizationTools.Instance.GetLocaleDescription(locale) + " [" + locale + "]";
                localesCheckedListBoxControl.Items.Add(new CheckedListBoxItem(locale, defaultLocales.Count == 0 || defaultLocales.Contains(locale)) { Description = description });
            }
            foreach (Project p in Solution.Projects)
                projectsCheckedListBoxControl.Items.Add(new CheckedListBoxItem(p, true) { Description = p.Name });
            UpdateControls();
        }

        private void UpdateControls()
        {
            updateButton.Enabled = !_busy && localesCheckedListBoxControl.CheckedItemsCount > 0 && projectsCheckedListBoxControl.CheckedItemsCount > 0;
            closeButton.Enabled = !_busy;
        }

        internal void UpdateResourceFiles()
        {
            List<string> locales = localesCheckedListBoxControl.CheckedItems.Select(i => (string)i.Value).ToList();
            string destination = destinationTextEdit.Text.IsEmptyString() ? null : destinationTextEdit.Text.Trim();
            ISCMIntegration scm = Factory.GetInterface(Solution.Filename, scmCheckEdit.Checked);
            resultListView.Items.Clear();
            try
            {
                _busy = true;
                UpdateControls();
                Cursor = Cursors.WaitCursor;
                Solution.SaveDefaultResxLocales(new List<string>(locales));
                foreach (CheckedListBoxItem item in projectsCheckedListBoxControl.CheckedItems)
                    Solution.UpdateResourceFiles((LocalizationProject)item.Value, locales, destination, ShowResult, scm);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                logMemoEdit.Text = scm.Log;
                _busy = false;
                Cursor = Cursors.Default;
                UpdateControls();
            }
        }

        private void ShowResult(ResourceStorageOperationResultItem item)
        {
            resultListView.Items.Add(new ListViewItem(new[] { item.ProjectName, item.Result.ToString(), item.StorageLocation, item.Message }));
            Application.DoEvents();
        }
    }
}
