/*
 * Hosts a live preview of a form built from a resource file and its designer file, for a chosen
 * locale. UpdatePreview loads the resource file into memory, stores the paths and the item list,
 * fills the locale combo and then calls RefreshPreview. RefreshPreview patches a fresh copy of
 * that stream for the selected locale and hands it to BuildForm. BuildForm cancels any earlier
 * build, disposes the old preview form and runs PreviewFormBuilder on a worker task. Back on the
 * UI thread, it embeds the result in the scroll area or reports the failure. Locale changes, text
 * edits in the item list and the Refresh button all re-enter RefreshPreview.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Babylon.Preview
{
    public partial class PreviewControl : XtraUserControl
    {
        #region Fields

        private Form _currentForm;
        /// <summary>
        /// Captured on the thread that constructs the control, so build continuations and parser
        /// error reports posted through it run on that UI thread.
        /// </summary>
        private TaskScheduler _uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
        /// <summary>
        /// Set only while ResetCurrentForm disposes the preview form, so _currentForm_FormClosing
        /// lets that close through and cancels every other close.
        /// </summary>
        private bool _allowClosing = false;
        /// <summary>
        /// The latest build; a continuation acts on its result only when its own task Id matches
        /// this one, so an earlier, slower build cannot replace a newer preview.
        /// </summary>
        private Task<Form> _currentTask;
        private CancellationTokenSource _cts;

        /// <summary>
        /// In-memory copy of the original resource file; RefreshPreview patches copies of it and
        /// never this stream itself.
        /// </summary>
        private Stream _resourceFile;
        private string _designerFile;
        private string _previewAssemblyPath;
        private ResourceItemList _resourceItems;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// The caller receives locale_Changed to attach to its own locale-focus event.
        /// </summary>
        public PreviewControl(Action<EventHandler<FocusedLocaleItemChangedEventArgs>> localeChanged)
        {
            InitializeComponent();
            // set up global locale event handler
            localeChanged(locale_Changed);
            // Paired with the unsubscribe in Dispose.
            PreviewFormBuilder.ParsingErrorOccurred += PreviewFormBuilder_ParsingErrorOccurred;
        }

        #endregion Constructor

        #region Methods

        public void UpdatePreview(List<string> locales, string resourceFile, string designerFile, string previewAssemblyPath, ResourceItemList resourceItems)
        {
            // Checked before any state changes, so an empty list leaves the current preview
            // untouched.
            if (locales.Count == 0)
            {
                throw new ArgumentException("locales contains no items");
            }
            try
            {
                // Detaches from the previous item list so its edits stop refreshing this preview.
                if (_resourceItems != null)
                {
                    _resourceItems.TextChanged -= _resourceItems_TextChanged;
                }
                refreshSimpleButton.Enabled = false;
                noPreviewDataLabelControl.Visible = false;
                // The file is read once here; later refreshes work from memory and do not reopen
                // it.
                MemoryStream stream = new MemoryStream();
                using (var sourceStream = File.OpenRead(resourceFile))
                {
                    sourceStream.CopyTo(stream);
                }
                _resourceFile = stream; 
                // Falls back to a designer file named after the resource file: for resourceFile
                // "Form1.resx" and a missing designerFile "Form1.Designer.cs", the extension ".cs"
                // gives "Designer.cs", and ChangeExtension yields "Form1.Designer.cs".
                _designerFile = File.Exists(designerFile) ? designerFile : Path.ChangeExtension(resourceFile, "Designer" + Path.GetExtension(designerFile));
                _previewAssemblyPath = previewAssemblyPath;
                _resourceItems = resourceItems;
                _resourceItems.TextChanged += _resourceItems_TextChanged;
                UpdateProgressPanelLocation();
                // PopulateLocales fills the combo with its change handler detached, so the
                // RefreshPreview call below is the only build started here.
                PopulateLocales(locales);
                RefreshPreview();
            }
            finally
            {
                // Runs even if reading the file throws, so the Refresh button ends up enabled
                // after every call.
                refreshSimpleButton.Enabled = true;
            }
        }

        /// <summary>
        /// True if showing MDI forms should warn if there are multiple forms - MDI shows in new window
        /// </summary>
        public bool ShowMdiWarning { get; set; }

        public void ClearForm()
        {
            // Cancels any running build and disposes the shown form before the placeholder label
            // returns.
            ResetCurrentForm();
            noPreviewDataLabelControl.Visible = true;
        }

        public void RefreshPreview()
        {
            // clear error list
            previewResultControl.Clear();
            // patch a copy, so that each locale starts from the original file and the build reads its own stream
            Stream resourceFile = _resourceFile == null ? null : new MemoryStream(((MemoryStream)_resourceFile).ToArray());
            // The combo's displayed text is passed as the locale, so the invariant entry arrives
            // as txt_InvariantLocale rather than "nn-nn".
            PreviewUtilities.UpdateResourceStream(ref resourceFile, _resourceItems, localeComboBoxEdit.EditValue as string);
            BuildForm(resourceFile, _designerFile, _previewAssemblyPath);
        }

        private void BuildForm(Stream resourceFile, string designerFile, string previewAssemblyPath)
        {
            // Hidden again by ShowForm, or by the continuation when the newest build yields no
            // form.
            progressPanel.Visible = true;
            // Reset just in case
            ResetCurrentForm();
            // use cancellation token source so that form building can be aborted
            _cts = new CancellationTokenSource();
            CancellationToken ct = _cts.Token;
            // The token goes both to the builder, so it can stop part way, and to Task.Run, so a
            // build cancelled before it starts ends as Canceled without running.
            _currentTask = Task.Run(() => PreviewFormBuilder.Build(resourceFile, designerFile, previewAssemblyPath, ct), ct);
            _currentTask.ContinueWith(task =>
                {
                    // Faulted and cancelled tasks both give a null form; only a faulted one adds
                    // an error, and it does so even for a superseded build.
                    Form form = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                    if (task.IsFaulted)
                    {
                        previewResultControl.Add(new ErrorEventArgs(ErrorLevel.Error, task.Exception.GetBaseException().Message));
                    }
                    // Only the newest task's outcome touches the view: a form is shown, otherwise
                    // the spinner is hidden and the placeholder label shown.
                    if (task.Id == _currentTask.Id && form != null)
                    {
                        ShowForm(form);
                    }
                    if (task.Id == _currentTask.Id && form == null)
                    {
                        progressPanel.Visible = false;
                        noPreviewDataLabelControl.Visible = true;
                    }
                }, _uiScheduler);
        }

        private void ShowForm(Form form)
        {
            if (form == null) throw new ArgumentNullException("form");

            try
            {
                _currentForm = form;
                // if design file contains MDI container, must open the form itself
                if (_currentForm.IsMdiContainer)
                {
                    // An MDI container is not embedded; it opens as its own window only when
                    // ShowMdiWarning is set and the user answers Yes.
                    if (!ShowMdiWarning || XtraMessageBox.Show(this, Properties.Resources.txt_OpenMdiContainer, Properties.Resources.txt_Information, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                else
                {
                    // A form must be non-top-level before it can be added as a child control of
                    // the scroll area.
                    _currentForm.TopLevel = false;
                    previewScrollableControl.Controls.Add(_currentForm);
                    // Blocks the user from closing the embedded form; ResetCurrentForm lifts this
                    // through _allowClosing.
                    _currentForm.FormClosing += _currentForm_FormClosing;
                }
                _currentForm.Location = new Point(0, 0);
                _currentForm.Show();
            }
            finally
            {
                // Hides the spinner on every path, including the early return after the MDI
                // prompt.
                progressPanel.Visible = false;
            }
        }

        private void ResetCurrentForm()
        {
            try
            {
                // Cancel task
                if (_cts != null)
                {
                    // Cancelling signals the running builder to stop; BuildForm then replaces
                    // _currentTask, so the old continuation no longer matches it.
                    _cts.Cancel();
                    _cts.Dispose();
                    _cts = null;
                }
                // Kill the current preview window
                if (_currentForm != null)
                {
                    // Raised before Dispose so the FormClosing handler lets the form close.
                    _allowClosing = true;
                    _currentForm.Dispose();
                    _currentForm = null;
                }
            }
            catch
            {
            }
            finally
            {
                // Reset even when disposing throws; any exception from cancelling or disposing is
                // discarded by the empty catch.
                _allowClosing = false;
            }
        }

        private void PopulateLocales(List<string> locales)
        {
            // Remembered so the same locale stays selected when the list is rebuilt.
            string selectedLocale = localeComboBoxEdit.EditValue as string;
            localeComboBoxEdit.SelectedIndexChanged -= localeComboBoxEdit_SelectedIndexChanged;
            localeComboBoxEdit.Properties.BeginUpdate();
            localeComboBoxEdit.Properties.Items.Clear();
            for (var i = 0; i < locales.Count; i++)
            {
                var s = locales[i];
                // if locale is empty or invariant locale, set display text as per language culture convention
                if (string.IsNullOrWhiteSpace(s) || s == "nn-nn")
                {
                    s = Properties.Resources.txt_InvariantLocale;
                }
                localeComboBoxEdit.Properties.Items.Add(s);
                if (locales[i] == selectedLocale)
                {
                    // Selecting by index works because exactly one item is added per locale, so
                    // index i in the combo matches locales[i].
                    localeComboBoxEdit.SelectedIndex = i;
                }
            }
            // if it's the first time and no locale has been found, select first item
            if (locales.Count > 0 && localeComboBoxEdit.EditValue == null)
            {
                // Falls back to the first item when nothing was selected before.
                localeComboBoxEdit.SelectedIndex = 0;
            }
            localeComboBoxEdit.Properties.EndUpdate();
            localeComboBoxEdit.SelectedIndexChanged += localeComboBoxEdit_SelectedIndexChanged;
        }

        private void UpdateProgressPanelLocation()
        {
            var parent = progressPanel.Parent;
            // Centres the spinner in its parent, raised by half of 100 pixels: for the designer
            // bounds (0, 62, 1130, 611) and a 64 x 62 panel, X = 0 + 565 - 32 = 533 and Y = 62 +
            // 511 / 2 - 31 = 286 with integer division.
            progressPanel.Location = new Point(parent.Bounds.X + parent.Bounds.Width / 2 - progressPanel.Width / 2,
                parent.Bounds.Y + (parent.Bounds.Height - 100) / 2 - progressPanel.Height / 2);
        }

        #endregion Methods

        #region Event Methods

        private void _currentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // don't allow users to close the design bit
            e.Cancel = !_allowClosing;
        }

        private void PreviewFormBuilder_ParsingErrorOccurred(object sender, ErrorEventArgs e)
        {
            // Don't show
            if (e.Level == ErrorLevel.Debug)
            {
                return;
            }
            // raised on the builder's thread: the list is changed on the UI thread
            Task.Factory.StartNew(() => previewResultControl.Add(e), CancellationToken.None, TaskCreationOptions.None, _uiScheduler);
        }

        private void localeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Detached while PopulateLocales rebuilds the list, so rebuilding the list starts no
            // build.
            RefreshPreview();
        }

        private void PreviewControl_SizeChanged(object sender, EventArgs e)
        {
            UpdateProgressPanelLocation();
        }

        private void refreshSimpleButton_Click(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        private void debugSimpleButton_Click(object sender, EventArgs e)
        {
            // Hidden or AutoHide becomes Visible, and Visible becomes AutoHide; the spinner is
            // recentred after each switch because the visible area changes.
            if (dockPanel != null && dockPanel.Visibility == DockVisibility.Hidden || dockPanel.Visibility == DockVisibility.AutoHide)
            {
                dockPanel.Visibility = DockVisibility.Visible;
                UpdateProgressPanelLocation();
            } else if (dockPanel != null && dockPanel.Visibility == DockVisibility.Visible)
            {
                dockPanel.Visibility = DockVisibility.AutoHide;
                UpdateProgressPanelLocation();
            }
        }

        private void locale_Changed(object o, FocusedLocaleItemChangedEventArgs e)
        {
            // Ignored while auto refresh is off or for an empty locale.
            if (!autoRefreshCheckEdit.Checked || string.IsNullOrWhiteSpace(e.Locale)) { return; }
            string currentLocale = (localeComboBoxEdit.EditValue as string);
            // "nn-nn" is compared against the invariant display text; the combo value changes only
            // when it differs, e.g. "fr-FR" arriving while "de-DE" is shown sets "fr-FR".
            if ((e.Locale == "nn-nn" && currentLocale != Properties.Resources.txt_InvariantLocale) ||
                (e.Locale != "nn-nn" && currentLocale != e.Locale))
            {
                localeComboBoxEdit.EditValue = e.Locale == "nn-nn" ? Properties.Resources.txt_InvariantLocale : e.Locale;
            }
        }

        private void _resourceItems_TextChanged(object sender, ItemChangingEventArgs e)
        {
			// While auto refresh is on, every text edit rebuilds the preview; BuildForm cancels
			// the build it replaces.
			if (_resourceItems == null || !autoRefreshCheckEdit.Checked)
			{
				return;
			}
			RefreshPreview();
        }

        #endregion Event Methods
    }
}
