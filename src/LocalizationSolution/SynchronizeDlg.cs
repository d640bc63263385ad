using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Babylon.Properties;
using Babylon.ResourcesProvider;

namespace Babylon.LocalizationSolution
{
    /// <summary>
    /// Re-reads the resources of one project or of all projects of the solution and lists the result per project.
    /// With PerformSynchWithoutInput it starts when shown and closes when done, unless a project failed.
    /// </summary>
    public class SynchronizeDlg : XtraForm
    {
        private LabelControl infoLabelControl = new LabelControl { Text = Resources.txt_WillTakeAWhile, Location = new Point(12, 12) };
        private ListView resultListView = new ListView { View = View.Details, FullRowSelect = true, Bounds = new Rectangle(12, 34, 560, 200) };
        private SimpleButton synchronizeButton = new SimpleButton { Text = "Synchronize", Bounds = new Rectangle(401, 244, 90, 23) };
        private SimpleButton closeButton = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(497, 244, 75, 23) };
        private List<ResourceStorageOperationResultItem> _results = new List<ResourceStorageOperationResultItem>();
        private bool _busy;
        private bool _solutionChanged;

        public LocalizationSolution Solution { get; set; }
        public Project Project { get; set; }
        public bool PerformSynchWithoutInput { get; set; }
        public bool SolutionChanged { get { return _solutionChanged; } }

        public SynchronizeDlg()
        {
            Text = "Synchronize";
            ClientSize = new Size(584, 279);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            resultListView.Columns.Add("Project", 120);
            resultListView.Columns.Add("Result", 60);
            resultListView.Columns.Add("Message", 240);
            resultListView.Columns.Add("Location", 130);
            Controls.AddRange(new Control[] { infoLabelControl, resultListView, synchronizeButton, closeButton });
            AcceptButton = synchronizeButton;
            CancelButton = closeButton;
            synchronizeButton.Click += async (s, e) => await SynchronizeAsync();
            Shown += SynchronizeDlg_Shown;
            FormClosing += (s, e) => e.Cancel = _busy;
        }

        private async void SynchronizeDlg_Shown(object sender, EventArgs e)
        {
            if (!PerformSynchWithoutInput)
                return;

            await SynchronizeAsync();
            if (!_results.Exists(r => r.Result != ResourceStorageOperationResult.Success))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        internal async Task SynchronizeAsync()
        {
            _busy = true;
            _results.Clear();
            UpdateControls();
            try
            {
                Cursor = Cursors.WaitCursor;
                await Solution.SynchronizeAsync(Project as LocalizationProject, item => { lock (_results) _results.Add(item); });
                _solutionChanged = true;
            }
            finally
            {
                _busy = false;
                Cursor = Cursors.Default;
                UpdateControls();
            }
        }

        private void UpdateControls()
        {
            synchronizeButton.Enabled = !_busy;
            closeButton.Enabled = !_busy;
            resultListView.Items.Clear();
            foreach (ResourceStorageOperationResultItem r in _results)
            {
                string message = r.Message;
                if (r.Result == ResourceStorageOperationResult.Success)
                    message = string.Format(Resources.txt_ProjectSynchSuccess, r.ProjectName, Solution.GetProjectByName(r.ProjectName)?.Items.Count ?? 0);
                resultListView.Items.Add(new ListViewItem(new[] { r.ProjectName, r.Result.ToString(), message, r.StorageLocation }));
            }
        }
    }
}
