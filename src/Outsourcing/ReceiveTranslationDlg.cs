/*
 * Receives a translation package back from the translator: the chosen .btp is read and its job's target
 * locales are imported into the solution (ImportOutsourcedItems), with one row per string taken over or
 * not found. Unsaved changes of the solution may be saved first, through the main window's Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Babylon.Outsourcing
{
    public class ReceiveTranslationDlg : XtraForm
    {
        LocalizationSolution.LocalizationSolution _solution;
        readonly List<TranslationJobImportResultItem> _results = new List<TranslationJobImportResultItem>();
        readonly GridControl _gridControl = new GridControl { Bounds = new Rectangle(12, 44, 596, 300) };
        readonly LabelControl _countLabel = new LabelControl { Location = new Point(12, 356) };

        public ReceiveTranslationDlg()
        {
            Text = "Receive translation package";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(620, 386);
            var openButton = new SimpleButton { Text = "Open package...", Bounds = new Rectangle(12, 12, 130, 24) };
            var closeButton = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(533, 352, 75, 24) };
            openButton.Click += openButton_Click;
            CancelButton = closeButton;
            var view = new GridView();
            _gridControl.MainView = view;
            foreach (string field in new[] { "Success", "ProjectName", "ResourceName", "Locale", "Message" })
                view.Columns.Add(new GridColumn { FieldName = field, Caption = field, Visible = true });
            view.OptionsBehavior.Editable = false;
            _gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _countLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { openButton, _gridControl, _countLabel, closeButton });
        }

        public LocalizationSolution.LocalizationSolution Solution
        {
            set { _solution = value; }
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = Resources.txt_TranslationPackageSaveFileFilter };
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            if (_solution.Changed)
            {
                DialogResult answer = XtraMessageBox.Show(Resources.txt_TranslationPackageImportConfirmation, Resources.txt_Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel || answer == DialogResult.Yes && !Application.OpenForms.OfType<MainForm>().First().Save())
                    return;
            }

            LocalizationSolution.LocalizationSolution package;
            try
            {
                package = LocalizationSolutionSerializer.DeserializeSolution(dialog.FileName);
            }
            catch (FileException ex)
            {
                XtraMessageBox.Show(string.Format(Resources.txt_FileReadError, ex.Filename, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _results.Clear();
            int count = ImportOutsourcedItems.Import(_solution, package, _results.Add);
            _gridControl.DataSource = null;
            _gridControl.DataSource = _results;
            _countLabel.Text = string.Format(Resources.txt_TranslationsCount, count);
        }
    }
}
