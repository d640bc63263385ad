/*
 * Lists the translation jobs of the solution: a new job, editing and removing one, a translation package
 * made from the selected job (not in the demo edition) and a returned package received back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Babylon.Properties;
using DevExpress.XtraEditors;

namespace Babylon.Outsourcing
{
    public class ManageTranslationJobsDlg : XtraForm
    {
        LocalizationSolution.LocalizationSolution _solution;
        readonly ListBoxControl _jobsList = new ListBoxControl { DisplayMember = "JobName", Bounds = new Rectangle(12, 12, 280, 246) };

        public ManageTranslationJobsDlg()
        {
            Text = "Translation jobs";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(430, 270);
            Controls.Add(_jobsList);
            int y = 12;
            foreach (var button in new (string, EventHandler)[] { ("New...", newButton_Click), ("Edit...", editButton_Click), ("Delete", deleteButton_Click),
                ("Create package...", createPackageButton_Click), ("Receive...", receiveButton_Click) })
            {
                var simpleButton = new SimpleButton { Text = button.Item1, Bounds = new Rectangle(302, y, 116, 24) };
                simpleButton.Click += button.Item2;
                Controls.Add(simpleButton);
                y += 32;
            }
            var closeButton = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(302, 234, 116, 24) };
            CancelButton = closeButton;
            Controls.Add(closeButton);
            _jobsList.DoubleClick += editButton_Click;
            Load += (s, e) => RefreshJobs();
        }

        public LocalizationSolution.LocalizationSolution Solution
        {
            set { _solution = value; }
        }

        /// <summary>
        /// True once a returned package has been received here, so the view shows the new translations.
        /// </summary>
        public bool PackageImported { get; private set; }

        private TranslationJob SelectedJob => _jobsList.SelectedItem as TranslationJob;

        private void RefreshJobs()
        {
            _jobsList.Items.Clear();
            foreach (TranslationJob job in _solution.TranslationJobs)
                _jobsList.Items.Add(job);
            if (_jobsList.Items.Count > 0)
                _jobsList.SelectedIndex = 0;
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            var dlg = new NewTranslationJobDlg { Solution = _solution };
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _solution.AddTranslationJob(dlg.Job);
                RefreshJobs();
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            if (SelectedJob == null)
                return;
            var dlg = new NewTranslationJobDlg { Solution = _solution, Job = SelectedJob };
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _solution.UpdateTranslationJob(dlg.Job);
                RefreshJobs();
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (SelectedJob != null && XtraMessageBox.Show(Resources.txt_ConfirmDeleteTranslationJob, Resources.txt_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _solution.RemoveTranslationJob(SelectedJob.Id);
                RefreshJobs();
            }
        }

        private void createPackageButton_Click(object sender, EventArgs e)
        {
            if (SelectedJob == null)
                return;
            if (LicenseManager.Instance.IsDemo())
            {
                XtraMessageBox.Show(Resources.err_CreatingTranslationPackagesNotSupportedinDemo, Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            new CreateTranslationPackageDialog(_solution, SelectedJob).ShowDialog(this);
        }

        private void receiveButton_Click(object sender, EventArgs e)
        {
            new ReceiveTranslationDlg { Solution = _solution }.ShowDialog(this);
            PackageImported = true;
        }
    }
}
