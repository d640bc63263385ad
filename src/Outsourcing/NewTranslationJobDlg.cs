/*
 * Creates a translation job for the solution, or edits one when Job is set before showing: its name,
 * target locales (the solution's, without the invariant; a new job starts with the solution's default job
 * locales), notes for the translator and what the translator may do. OK checks that a name and at least one
 * locale are given and that no locale is already in another job of the solution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Babylon.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Babylon.Outsourcing
{
    public class NewTranslationJobDlg : XtraForm
    {
        LocalizationSolution.LocalizationSolution _solution;
        readonly TextEdit _nameEdit = new TextEdit();
        readonly CheckedListBoxControl _localesList = new CheckedListBoxControl();
        readonly MemoEdit _notesEdit = new MemoEdit();
        readonly CheckEdit _machineTranslationEdit = new CheckEdit { Text = "Allow machine translation" },
            _translationMemoryEdit = new CheckEdit { Text = "Allow translation memory" },
            _editApprovedEdit = new CheckEdit { Text = "Allow editing approved strings" };

        public NewTranslationJobDlg()
        {
            Text = "Translation job";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 420);
            var okButton = new SimpleButton { Text = "OK", Bounds = new Rectangle(252, 386, 75, 24) };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(333, 386, 75, 24) };
            okButton.Click += okButton_Click;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            _nameEdit.Bounds = new Rectangle(110, 12, 298, 21);
            _localesList.Bounds = new Rectangle(110, 42, 298, 140);
            _notesEdit.Bounds = new Rectangle(110, 190, 298, 100);
            _machineTranslationEdit.Bounds = new Rectangle(110, 298, 298, 21);
            _translationMemoryEdit.Bounds = new Rectangle(110, 322, 298, 21);
            _editApprovedEdit.Bounds = new Rectangle(110, 346, 298, 21);
            Controls.AddRange(new Control[] { new LabelControl { Text = "Job name", Location = new Point(12, 15) }, _nameEdit,
                new LabelControl { Text = "Target locales", Location = new Point(12, 42) }, _localesList,
                new LabelControl { Text = "Notes", Location = new Point(12, 190) }, _notesEdit,
                _machineTranslationEdit, _translationMemoryEdit, _editApprovedEdit, okButton, cancelButton });
            Load += NewTranslationJobDlg_Load;
        }

        public LocalizationSolution.LocalizationSolution Solution
        {
            set { _solution = value; }
        }

        /// <summary>
        /// The job made on OK; set before showing to edit that job instead.
        /// </summary>
        public TranslationJob Job { get; set; }

        private void NewTranslationJobDlg_Load(object sender, EventArgs e)
        {
            List<string> locales = Job != null ? Job.TargetLocales : _solution.GetDefaultJobLocales().ToList();
            foreach (string locale in _solution.Locales.Where(l => l != ""))
                _localesList.Items.Add(new CheckedListBoxItem(locale, locales.Contains(locale))
                    { Description = GlobalizationTools.Instance.GetLocaleDescription(locale) + "[" + locale + "]" });
            if (Job == null)
                return;
            _nameEdit.Text = Job.JobName;
            _notesEdit.Text = Job.Notes;
            _machineTranslationEdit.Checked = Job.AllowMachineTranslation;
            _translationMemoryEdit.Checked = Job.AllowTranslationMemory;
            _editApprovedEdit.Checked = Job.AllowEditingApprovedString;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            List<string> locales = _localesList.CheckedItems.Select(i => (string)i.Value).ToList();
            List<string> inOtherJobs = locales.Where(l => _solution.IsLocaleInTranslationJobs(l, Job)).ToList();
            string error = _nameEdit.Text.Trim() == "" ? Resources.err_TranslationJobNameMandatory
                : locales.Count == 0 ? Resources.err_NoTargetLocaleSelected
                : inOtherJobs.Count == 1 ? Resources.txt_TargetLocaleAlreadyInOtherJobs
                : inOtherJobs.Count > 1 ? Resources.txt_TargetLocalesAlreadyInOtherJobs : null;
            if (error != null)
            {
                XtraMessageBox.Show(error, Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Job == null)
            {
                Job = new TranslationJob();
                _solution.SaveDefaultJobLocales(new List<string>(locales));
            }
            Job.JobName = _nameEdit.Text.Trim();
            Job.TargetLocales = locales;
            Job.Notes = _notesEdit.Text;
            Job.AllowMachineTranslation = _machineTranslationEdit.Checked;
            Job.AllowTranslationMemory = _translationMemoryEdit.Checked;
            Job.AllowEditingApprovedString = _editApprovedEdit.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
