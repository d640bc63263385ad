/*
 * Dialog that lets the user choose a destination file and exports a translation job as a
 * translation package, optionally with preview data. The OK button is enabled only after a file
 * has been chosen. Closing with OK runs the save, and a failed save keeps the dialog open so
 * another path can be tried. While saving, preview-data problems reported by the serializer are
 * shown to the user, and the user's Abort/Retry/Ignore choice is passed back through the event
 * arguments.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Babylon.Preview;
using Babylon.Properties;
using Babylon.LocalizationSolution;

namespace Babylon.Outsourcing
{
    public class CreateTranslationPackageDialog : XtraForm
    {
        /// <summary>
        /// The job being exported; set once in the constructor and never null afterwards.
        /// </summary>
        private TranslationJob _job;
        /// <summary>
        /// The solution that builds the package from the job and supplies the default job
        /// directory.
        /// </summary>
        private LocalizationSolution.LocalizationSolution _solution;

        private IContainer components;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private LabelControl labelControl2;
        private ButtonEdit selectFileButtonEdit;
        private CheckEdit previewDataPackageCheckEdit;
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Both arguments are required, because the file dialog and the save use them without null
        /// checks.
        /// </summary>
        public CreateTranslationPackageDialog(LocalizationSolution.LocalizationSolution solution, TranslationJob job)
        {
            if (solution == null)
                throw new ArgumentNullException("solution");
            if (job == null)
                throw new ArgumentNullException("job");

            InitializeComponent();
            this._job = job;
            this._solution = solution;
            UpdateControls();
        }

        /// <summary>
        /// OK stays disabled until the file edit holds a non-blank path, which here can only come
        /// from the save dialog.
        /// </summary>
        private void UpdateControls()
        {
            okButton.Enabled = !string.IsNullOrWhiteSpace(selectFileButtonEdit.Text);
        }

        private void selectFileButtonEdit_DoubleClick(object sender, EventArgs e)
        {
            SelectDestinationFile();
        }

        private void selectFileButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            SelectDestinationFile();
        }

        /// <summary>
        /// Closing without OK, including Cancel and the window's close button, skips saving
        /// entirely.
        /// </summary>
        private void CreateTranslationPackageDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    if (!SaveTranslationPackage())
                    {
                        // Only a FileAccessException makes the save return false; any other
                        // exception from the save propagates out of this handler.
                        e.Cancel = true; //unable to save, do not close dialog
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The suggested name is the job name turned into a valid file name with the package
        /// extension, placed in the solution's default job directory if it has one. Cancelling the
        /// dialog keeps the previously chosen path.
        /// </summary>
        private void SelectDestinationFile()
        {
            saveFileDialog.Filter = Resources.txt_TranslationPackageSaveFileFilter;
            saveFileDialog.Title = Resources.txt_SaveTranslationPackage;
            saveFileDialog.DefaultExt = Resources.txt_TranslationPackageSaveDefaultExtension;
            saveFileDialog.FileName = CodeFileTools.MakeValidFileName(_job.JobName) + LocalizationSolutionSerializer.TranslationPackageExtension;//we want the hidden extension so user can not remove it
            string jobFilesDir = _solution.GetDefaultJobDirectory();
            if (!string.IsNullOrWhiteSpace(jobFilesDir))
                saveFileDialog.InitialDirectory = jobFilesDir;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                selectFileButtonEdit.Text = saveFileDialog.FileName;
            }
            UpdateControls();
        }

        /// <summary>
        /// The handler is attached only for the duration of this save and is always detached in the
        /// finally block. Removing a newly created delegate works because delegates with the same
        /// target and method compare equal.
        /// </summary>
        private bool SaveTranslationPackage()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                LocalizationSolutionSerializer.PreviewDataErrorOccured += new EventHandler<PreviewDataErrorEventArgs>(LocalizationSolutionSerializer_PreviewDataErrorOccured);
                LocalizationSolution.LocalizationSolution package = _solution.CreateTranslationPackage(_job, previewDataPackageCheckEdit.Checked);
                LocalizationSolutionSerializer.SerializeSolution(selectFileButtonEdit.Text, package);
                return true;
            }
            catch (Babylon.FileAccessException ex)
            {
                XtraMessageBox.Show(string.Format(Resources.txt_ErrorWritingFile, ex.Filename, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                LocalizationSolutionSerializer.PreviewDataErrorOccured -= new EventHandler<PreviewDataErrorEventArgs>(LocalizationSolutionSerializer_PreviewDataErrorOccured);
                this.Cursor = Cursors.Default;
            }
        }

        private void LocalizationSolutionSerializer_PreviewDataErrorOccured(object sender, PreviewDataErrorEventArgs e)
        {
            // The user's choice is returned to the serializer through e.Result.
            e.Result = XtraMessageBox.Show(e.Message, Resources.txt_Warning, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
            this.Cursor = Cursors.WaitCursor;//setting Cursor to Default inside event is overriden by FileDialog
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; resources supply the texts and positions, and the FormClosing
        /// wiring here is what triggers the save.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateTranslationPackageDialog));
            this.okButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.labelControl2 = new LabelControl();
            this.selectFileButtonEdit = new ButtonEdit();
            this.previewDataPackageCheckEdit = new CheckEdit();
            this.saveFileDialog = new SaveFileDialog();
            ((ISupportInitialize)this.selectFileButtonEdit.Properties).BeginInit();
            ((ISupportInitialize)this.previewDataPackageCheckEdit.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // selectFileButtonEdit
            // 
            resources.ApplyResources(this.selectFileButtonEdit, "selectFileButtonEdit");
            this.selectFileButtonEdit.Name = "selectFileButtonEdit";
            this.selectFileButtonEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.selectFileButtonEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.selectFileButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.selectFileButtonEdit_ButtonClick);
            this.selectFileButtonEdit.DoubleClick += new EventHandler(this.selectFileButtonEdit_DoubleClick);
            // 
            // previewDataPackageCheckEdit
            // 
            resources.ApplyResources(this.previewDataPackageCheckEdit, "previewDataPackageCheckEdit");
            this.previewDataPackageCheckEdit.Name = "previewDataPackageCheckEdit";
            this.previewDataPackageCheckEdit.Properties.Caption = resources.GetString("previewDataPackageCheckEdit.Properties.Caption");
            // 
            // CreateTranslationPackageDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.previewDataPackageCheckEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.selectFileButtonEdit);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateTranslationPackageDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.FormClosing += new FormClosingEventHandler(this.CreateTranslationPackageDialog_FormClosing);
            ((ISupportInitialize)this.selectFileButtonEdit.Properties).EndInit();
            ((ISupportInitialize)this.previewDataPackageCheckEdit.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
