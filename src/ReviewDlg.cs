/*
 * Lets a user work through the active solution's resource items that still need approval in one or
 * two chosen locales, shown beside the invariant text and the notes. GetItemsToReview builds the
 * work list, and _currentItemIndex points into it. Every move or locale change first calls
 * UpdateCurrentItem to write editor text back into the current item. It then changes the list or
 * index, reloads the per-locale entries (GetLocaleItems), fills the editors (DisplayCurrentItem)
 * and refreshes control state (UpdateControls). That order matters: if the _currentLocaleItem
 * fields are replaced before UpdateCurrentItem runs, pending edits are lost or written into the
 * wrong entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Babylon
{
    public class ReviewDlg : XtraForm
    {
        /// <summary>
        /// Locales of the active solution, taken once in the constructor and used only to fill both
        /// locale combos.
        /// </summary>
        private List<string> _activeLocales = new List<string>();
        /// <summary>
        /// Work list of items with at least one entry in a selected locale that is not Approved; it
        /// shrinks as fully approved items are navigated away from.
        /// </summary>
        private ResourceItemList _items = new ResourceItemList();
        /// <summary>
        /// Index into _items; -1 means no item is shown, which is also the starting value that
        /// DisplayNextItem turns into 0.
        /// </summary>
        private int _currentItemIndex = -1;
        /// <summary>
        /// Entry of the current item for the locale chosen in the first combo; null when that slot
        /// is blank, no item is current, or the lookup gives null.
        /// </summary>
        private LocaleItem _currentLocaleItem1 = null;
        private LocaleItem _currentLocaleItem2 = null;
        /// <summary>
        /// Locale code chosen in each slot, with "" meaning the slot is unused; set only by
        /// SetActiveLocales.
        /// </summary>
        private string _locale1 = "";
        private string _locale2 = "";
        private IContainer components;
        private MemoEdit locale1MemoEdit;
        private MemoEdit locale1ErrorMemoEdit;
        private LabelControl labelControl2;
        private GroupControl locale1GroupControl;
        private GroupControl groupControl3;
        private MemoEdit invariantMemoEdit;
        private ComboBoxEdit locale1ComboBoxEdit;
        private GroupControl locale2GroupControl;
        private ComboBoxEdit locale2ComboBoxEdit;
        private MemoEdit locale2MemoEdit;
        private MemoEdit locale2ErrorMemoEdit;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private MemoEdit notesMemoEdit;
        private DevExpress.Utils.ImageCollection imageCollection;
        private SimpleButton approveNextButton;
        private SimpleButton locale1ReviewButton;
        private ImageCollection smallImageCollection;
        private SimpleButton locale1ApprovedButton;
        private SimpleButton locale1ErrorButton;
        private PictureEdit locale1PictureEdit;
        private PictureEdit locale2PictureEdit;
        private SimpleButton locale2ReviewButton;
        private SimpleButton locale2ErrorButton;
        private SimpleButton locale2ApprovedButton;
        private SimpleButton nextButton;
        private LabelControl counterLabelControl;
        private SimpleButton previousButton;
        private System.Windows.Forms.Label itemLabel;
        private LabelControl labelControl4;
        private MemoEdit translatorNotesMemoEdit;

        /// <summary>
        /// InitializeComponent must run first because SetupForm fills the combos it creates.
        /// </summary>
        public ReviewDlg()
        {
            InitializeComponent();

            _activeLocales = SolutionManager.Instance.ActiveSolution.Locales;

            SetupForm();
        }

        /// <summary>
        /// Index 0 of each combo is a blank entry meaning "no locale", so real locales start at
        /// index 1. For example, locales ["", "fr", "de"] give both combos ["", "fr", "de"], and
        /// slot one becomes fr and slot two becomes de. With ["fr", "de"] the count is 2, so only
        /// slot one is set, to fr.
        /// </summary>
        private void SetupForm()
        {
            locale1ComboBoxEdit.Properties.Items.Add("");
            locale2ComboBoxEdit.Properties.Items.Add("");

            foreach (string locale in _activeLocales)
            {
                if (locale != "")
                {
                    locale1ComboBoxEdit.Properties.Items.Add(locale);
                    locale2ComboBoxEdit.Properties.Items.Add(locale);
                }
            }

            if (_activeLocales.Count > 1)
                locale1ComboBoxEdit.SelectedIndex = 1;

            if (_activeLocales.Count > 2)
                locale2ComboBoxEdit.SelectedIndex = 2;

            SetActiveLocales();

            // The index is still -1 here, so DisplayNextItem moves it to 0 when the list is not
            // empty, which shows the first item.
            GetItemsToReview();
            DisplayNextItem();
            UpdateControls();
        }

        private void UpdateControls()
        {
            // A selected index above 0 means a real locale rather than the blank entry is chosen.
            bool locale1Active = locale1ComboBoxEdit.SelectedIndex > 0;
            bool locale2Active = locale2ComboBoxEdit.SelectedIndex > 0;

            // Each slot's editors and status buttons are usable only when a locale is chosen and
            // the current item has an entry for it.
            locale1PictureEdit.Visible = locale1Active && _currentLocaleItem1 != null;
            locale1MemoEdit.Properties.ReadOnly = (!locale1Active || _currentLocaleItem1 == null);
            locale1ErrorMemoEdit.Properties.ReadOnly = (!locale1Active || _currentLocaleItem1 == null);
            locale1ReviewButton.Enabled = (locale1Active && _currentLocaleItem1 != null);
            locale1ErrorButton.Enabled = (locale1Active && _currentLocaleItem1 != null);
            locale1ApprovedButton.Enabled = (locale1Active && _currentLocaleItem1 != null);

            locale2PictureEdit.Visible = locale2Active && _currentLocaleItem2 != null;
            locale2MemoEdit.Properties.ReadOnly = (!locale2Active || _currentLocaleItem2 == null);
            locale2ErrorMemoEdit.Properties.ReadOnly = (!locale2Active || _currentLocaleItem2 == null);
            locale2ReviewButton.Enabled = (locale2Active && _currentLocaleItem2 != null);
            locale2ErrorButton.Enabled = (locale2Active && _currentLocaleItem2 != null);
            locale2ApprovedButton.Enabled = (locale2Active && _currentLocaleItem2 != null);

            // Next is enabled only when another item follows; Previous only when the current item
            // is not the first.
            nextButton.Enabled = (_currentItemIndex + 1 < _items.Count);
            previousButton.Enabled = (_currentItemIndex > 0);

            approveNextButton.Enabled = (_items.Count > 0);

            // The invariant text is editable only while an item is shown and the solution allows
            // editing it.
            invariantMemoEdit.Properties.ReadOnly = _currentItemIndex < 0 || !SolutionManager.Instance.ActiveSolution.AllowEditingInvariant;
            notesMemoEdit.Properties.ReadOnly = (_currentItemIndex < 0);
            this.translatorNotesMemoEdit.Properties.ReadOnly = (_currentItemIndex < 0);

            // Maps the entry's status to an icon in smallImageCollection; ErrorVerifier shares the
            // Error image, and a status not listed leaves the previous image in place.
            if (_currentLocaleItem1 != null)
            {
                switch (_currentLocaleItem1.QualityStatus)
                {
                    case QualityStatus.Approved:
                        locale1PictureEdit.Image = smallImageCollection.Images[2];
                        break;
                    case QualityStatus.Error:
                        locale1PictureEdit.Image = smallImageCollection.Images[1];
                        break;
                    case QualityStatus.ErrorVerifier:
                        locale1PictureEdit.Image = smallImageCollection.Images[1];
                        break;
                    case QualityStatus.ToReview:
                        locale1PictureEdit.Image = smallImageCollection.Images[0];
                        break;
                    case QualityStatus.Warning:
                        locale1PictureEdit.Image = smallImageCollection.Images[3];
                        break;
                    case QualityStatus.AutoTranslated:
                        locale1PictureEdit.Image = smallImageCollection.Images[4];
                        break;
                }
            }

            if (_currentLocaleItem2 != null)
            {
                switch (_currentLocaleItem2.QualityStatus)
                {
                    case QualityStatus.Approved:
                        locale2PictureEdit.Image = smallImageCollection.Images[2];
                        break;
                    case QualityStatus.Error:
                        locale2PictureEdit.Image = smallImageCollection.Images[1];
                        break;
                    case QualityStatus.ErrorVerifier:
                        locale2PictureEdit.Image = smallImageCollection.Images[1];
                        break;
                    case QualityStatus.ToReview:
                        locale2PictureEdit.Image = smallImageCollection.Images[0];
                        break;
                    case QualityStatus.Warning:
                        locale2PictureEdit.Image = smallImageCollection.Images[3];
                        break;
                    case QualityStatus.AutoTranslated:
                        locale2PictureEdit.Image = smallImageCollection.Images[4];
                        break;
                }
            }

            if (_currentItemIndex >= 0 && _currentItemIndex < _items.Count)
            {
                ResourceItem item = _items[_currentItemIndex];
                // Shows project, resource and item name joined with the path separator, e.g.
                // Proj\Strings\Title.
                itemLabel.Text = Path.Combine(item.ProjectName, Path.Combine(item.ResourceName, item.Name));
            }
            else
                itemLabel.Text = "";

            // The counter shows the size of the work list, so it falls as approved items are
            // removed.
            counterLabelControl.Text = string.Format(Properties.Resources.txt_ItemsToGoCounter, _items.Count);
        }


        /// <summary>
        /// Copies each combo's selection into _locale1/_locale2; the blank entry yields "", which
        /// the other methods treat as an unused slot.
        /// </summary>
        private void SetActiveLocales()
        {
            if (locale1ComboBoxEdit.SelectedItem != null)
                _locale1 = locale1ComboBoxEdit.SelectedItem.ToString();
            else
                _locale1 = "";

            if (locale2ComboBoxEdit.SelectedItem != null)
                _locale2 = locale2ComboBoxEdit.SelectedItem.ToString();
            else
                _locale2 = "";
        }

        private void locale1ComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves edits into the entries of the previous locale before the work list and entries
            // are rebuilt for the new one.
            UpdateCurrentItem();
            string locale1 = locale1ComboBoxEdit.SelectedItem.ToString();
            if (locale1 == "")
                locale1GroupControl.Text = "";
            else
                locale1GroupControl.Text = string.Format("{0} [{1}]", GlobalizationTools.Instance.GetLocaleDescription(locale1), locale1);

            SetActiveLocales();
            // The index is kept (clamped by GetItemsToReview), so the reviewer stays near the same
            // position in the rebuilt list.
            GetItemsToReview();

            GetLocaleItems();
            DisplayCurrentItem();
            UpdateControls();
        }

        private void locale2ComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentItem();
            string locale2 = locale2ComboBoxEdit.SelectedItem.ToString();
            if (locale2 == "")
                locale2GroupControl.Text = "";
            else
                locale2GroupControl.Text = string.Format("{0} [{1}]", GlobalizationTools.Instance.GetLocaleDescription(locale2), locale2);

            SetActiveLocales();
            GetItemsToReview();

            GetLocaleItems();
            DisplayCurrentItem();
            UpdateControls();

        }

        /// <summary>
        /// Blocks choosing the locale already selected in the other slot; the SelectedIndex &gt; 0
        /// check lets both slots be blank. Setting Cancel keeps the previous selection.
        /// </summary>
        private void locale1ComboBoxEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (locale2ComboBoxEdit.SelectedItem != null && locale2ComboBoxEdit.SelectedIndex > 0 &&
                    e.NewValue.ToString() == locale2ComboBoxEdit.SelectedItem.ToString())
            {
                XtraMessageBox.Show(Properties.Resources.err_SameLocaleSelected, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        private void locale2ComboBoxEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (locale1ComboBoxEdit.SelectedItem != null && locale1ComboBoxEdit.SelectedIndex > 0 &&
                    e.NewValue.ToString() == locale1ComboBoxEdit.SelectedItem.ToString())
            {
                XtraMessageBox.Show(Properties.Resources.err_SameLocaleSelected, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }

        }


        private void previousButton_Click(object sender, EventArgs e)
        {
            DisplayPreviousItem();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            DisplayNextItem();
        }

        private void approveNextButton_Click(object sender, EventArgs e)
        {
            // The error box is cleared before navigating because DisplayNextItem calls
            // UpdateCurrentItem, which copies the box into Error, so the approved entry is saved
            // with an empty error.
            if (_currentLocaleItem1 != null)
            {
                locale1ErrorMemoEdit.Text = "";
                _currentLocaleItem1.QualityStatus = QualityStatus.Approved;
            }

            if (_currentLocaleItem2 != null)
            {
                locale2ErrorMemoEdit.Text = "";
                _currentLocaleItem2.QualityStatus = QualityStatus.Approved;
            }

            // With every shown entry now Approved, DisplayNextItem removes this item from the list
            // instead of stepping past it.
            DisplayNextItem();
        }

        private void locale1ReviewButton_Click(object sender, EventArgs e)
        {
            // Only the status changes here; UpdateCurrentItem saves the editors, and
            // DisplayCurrentItem refreshes the text and, through UpdateControls, the status icon.
            // The item stays in the list until the user navigates away.
            _currentLocaleItem1.QualityStatus = QualityStatus.ToReview;
            UpdateCurrentItem();
            DisplayCurrentItem();
        }

        private void locale1ErrorButton_Click(object sender, EventArgs e)
        {
            _currentLocaleItem1.QualityStatus = QualityStatus.Error;
            UpdateCurrentItem();
            DisplayCurrentItem();
        }

        private void locale1ApprovedButton_Click(object sender, EventArgs e)
        {
            _currentLocaleItem1.QualityStatus = QualityStatus.Approved;
            // Clearing the box before UpdateCurrentItem makes the stored Error empty.
            locale1ErrorMemoEdit.Text = "";
            UpdateCurrentItem();
            DisplayCurrentItem();
        }

        private void locale2ReviewButton_Click(object sender, EventArgs e)
        {
            _currentLocaleItem2.QualityStatus = QualityStatus.ToReview;
            UpdateCurrentItem();
            DisplayCurrentItem();
        }

        private void locale2ErrorButton_Click(object sender, EventArgs e)
        {
            _currentLocaleItem2.QualityStatus = QualityStatus.Error;
            UpdateCurrentItem();
            DisplayCurrentItem();
        }

        private void locale2ApprovedButton_Click(object sender, EventArgs e)
        {
            _currentLocaleItem2.QualityStatus = QualityStatus.Approved;
            locale2ErrorMemoEdit.Text = "";
            UpdateCurrentItem();
            DisplayCurrentItem();
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the focused editor. Ctrl+P goes back,
        /// and Ctrl+N approves and moves on rather than plain Next. Each runs only when its button
        /// is enabled, and SuppressKeyPress keeps the key from reaching the editor.
        /// </summary>
        private void ReviewDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.P)
            {
                if (previousButton.Enabled)
                {
                    this.previousButton_Click(this, new EventArgs());
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                if (approveNextButton.Enabled)
                {
                    this.approveNextButton_Click(this, new EventArgs());
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void GetItemsToReview()
        {
            _items.Clear();
            foreach (ResourceItem item in SolutionManager.Instance.ActiveSolution.Items)
            {
                LocaleItem localeItem1 = null;
                LocaleItem localeItem2 = null;
                if (_locale1 != "")
                    localeItem1 = item.GetLocaleItem(_locale1);
                if (_locale2 != "")
                    localeItem2 = item.GetLocaleItem(_locale2);

                // An item is kept if either chosen locale has a non-Approved entry. For example,
                // fr Approved and de ToReview is kept, while both Approved is skipped.
                if ((localeItem1 != null && localeItem1.QualityStatus != QualityStatus.Approved) ||
                        (localeItem2 != null && localeItem2.QualityStatus != QualityStatus.Approved))
                {
                    _items.Add(item);
                }

            }

            // Clamps the index to the new list: 5 items at index 4 refiltered to 3 items gives
            // index 2. An index of -1 stays -1.
            if (_items.Count == 0)
                _currentItemIndex = -1;
            else if (_currentItemIndex >= _items.Count)
                _currentItemIndex = _items.Count - 1;
        }

        /// <summary>
        /// Expects GetLocaleItems to have set the entry fields for the current index; when no valid
        /// item is current, every editor is cleared.
        /// </summary>
        private void DisplayCurrentItem()
        {
            if (_items.Count < 1 || _currentItemIndex < 0 || _currentItemIndex >= _items.Count)
            {
                invariantMemoEdit.Text = notesMemoEdit.Text = translatorNotesMemoEdit.Text = "";
                locale1MemoEdit.Text = locale1ErrorMemoEdit.Text = locale2MemoEdit.Text = locale2ErrorMemoEdit.Text = "";
                return;
            }

            ResourceItem item = _items[_currentItemIndex];

            // The invariant entry's text fills the reference editor.
            invariantMemoEdit.Text = item.GetLocaleItem(ResourceItem.InvariantLocaleName).Text;
            notesMemoEdit.Text = item.Notes;
            translatorNotesMemoEdit.Text = item.TranslationNotes;

            if (_currentLocaleItem1 != null)
            {
                locale1MemoEdit.Text = _currentLocaleItem1.Text;
                locale1ErrorMemoEdit.Text = _currentLocaleItem1.Error;
            }
            else
            {
                locale1MemoEdit.Text = "";
                locale1ErrorMemoEdit.Text = "";
            }

            if (_currentLocaleItem2 != null)
            {
                locale2MemoEdit.Text = _currentLocaleItem2.Text;
                locale2ErrorMemoEdit.Text = _currentLocaleItem2.Error;
            }
            else
            {
                locale2MemoEdit.Text = "";
                locale2ErrorMemoEdit.Text = "";
            }

            UpdateControls();
        }

        /// <summary>
        /// Writes the editor contents into the current item (invariant text, notes, translator
        /// notes) and into both locale entries; it is the only place edits reach the model.
        /// </summary>
        private void UpdateCurrentItem()
        {
            if (_currentItemIndex >= 0 && _currentItemIndex < _items.Count)
            {
                ResourceItem item = _items[_currentItemIndex];

                item.GetLocaleItem(ResourceItem.InvariantLocaleName).Text = invariantMemoEdit.Text;
                item.Notes = notesMemoEdit.Text;
                item.TranslationNotes = translatorNotesMemoEdit.Text;
            }

            if (_currentLocaleItem1 != null)
            {
                _currentLocaleItem1.Text = locale1MemoEdit.Text;
                _currentLocaleItem1.Error = locale1ErrorMemoEdit.Text;
            }

            if (_currentLocaleItem2 != null)
            {
                _currentLocaleItem2.Text = locale2MemoEdit.Text;
                _currentLocaleItem2.Error = locale2ErrorMemoEdit.Text;
            }
        }

        private void DisplayNextItem()
        {
            UpdateCurrentItem();
            if (_currentItemIndex >= 0 && _currentItemIndex < _items.Count)
            {
                // If every shown entry is Approved, the item leaves the list and the next item
                // slides into the same index. For example, [A,B,C] at index 1 with B approved
                // becomes [A,C] still at 1, which shows C. If the last item is removed, the index
                // steps back by one, and it becomes -1 when the list empties.
                if ((_currentLocaleItem1 == null || _currentLocaleItem1.QualityStatus == QualityStatus.Approved) &&
                        (_currentLocaleItem2 == null || _currentLocaleItem2.QualityStatus == QualityStatus.Approved))
                {
                    _items.RemoveAt(_currentItemIndex);
                    if (_items.Count == 0)
                        _currentItemIndex = -1;
                    else if (_currentItemIndex == _items.Count)
                        _currentItemIndex--;
                }
                else if (_items.Count > 0)
                    _currentItemIndex++;
            }
            else if (_items.Count > 0)
                _currentItemIndex++;

            GetLocaleItems();
            DisplayCurrentItem();
            UpdateControls();
        }

        private void DisplayPreviousItem()
        {
            // At the first item nothing happens, so edits are not saved here either.
            if (_currentItemIndex > 0)
            {
                UpdateCurrentItem();
                if (_currentItemIndex < _items.Count)
                {
                    // A fully approved current item is dropped before stepping back. For example,
                    // [A,B,C] at index 2 with C approved becomes [A,B] at index 1, which shows B;
                    // if C is unapproved, the list stays the same and B is shown.
                    if ((_currentLocaleItem1 == null || _currentLocaleItem1.QualityStatus == QualityStatus.Approved) &&
                            (_currentLocaleItem2 == null || _currentLocaleItem2.QualityStatus == QualityStatus.Approved))
                        _items.RemoveAt(_currentItemIndex);
                }

                _currentItemIndex--;

                GetLocaleItems();
                DisplayCurrentItem();
                UpdateControls();
            }
        }

        /// <summary>
        /// Looks up each slot's entry for the current item, giving null when the slot is blank or
        /// the index is outside the list.
        /// </summary>
        private void GetLocaleItems()
        {
            if (_locale1 != "" && _currentItemIndex >= 0 && _items.Count > 0 && _currentItemIndex < _items.Count)
                _currentLocaleItem1 = _items[_currentItemIndex].GetLocaleItem(_locale1);
            else
                _currentLocaleItem1 = null;

            if (_locale2 != "" && _currentItemIndex >= 0 && _items.Count > 0 && _currentItemIndex < _items.Count)
                _currentLocaleItem2 = _items[_currentItemIndex].GetLocaleItem(_locale2);
            else
                _currentLocaleItem2 = null;
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The components container owns both image collections, which were created with it, so
        /// they are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies layout, text and images from the form's resource file, and
        /// wires every event handler. It also turns on KeyPreview, which ReviewDlg_KeyDown needs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviewDlg));
            this.locale1MemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.locale1ErrorMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.locale1GroupControl = new DevExpress.XtraEditors.GroupControl();
            this.locale1PictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.locale1ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.notesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.invariantMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.locale2GroupControl = new DevExpress.XtraEditors.GroupControl();
            this.locale2PictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.locale2ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.locale2MemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.locale2ErrorMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.approveNextButton = new DevExpress.XtraEditors.SimpleButton();
            this.locale1ReviewButton = new DevExpress.XtraEditors.SimpleButton();
            this.smallImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.locale1ErrorButton = new DevExpress.XtraEditors.SimpleButton();
            this.locale1ApprovedButton = new DevExpress.XtraEditors.SimpleButton();
            this.locale2ReviewButton = new DevExpress.XtraEditors.SimpleButton();
            this.locale2ErrorButton = new DevExpress.XtraEditors.SimpleButton();
            this.locale2ApprovedButton = new DevExpress.XtraEditors.SimpleButton();
            this.nextButton = new DevExpress.XtraEditors.SimpleButton();
            this.counterLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.previousButton = new DevExpress.XtraEditors.SimpleButton();
            this.itemLabel = new System.Windows.Forms.Label();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.translatorNotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1MemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1ErrorMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1GroupControl)).BeginInit();
            this.locale1GroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locale1PictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1ComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invariantMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2GroupControl)).BeginInit();
            this.locale2GroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locale2PictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2ComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2MemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2ErrorMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.translatorNotesMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // locale1MemoEdit
            // 
            resources.ApplyResources(this.locale1MemoEdit, "locale1MemoEdit");
            this.locale1MemoEdit.Name = "locale1MemoEdit";
            // 
            // locale1ErrorMemoEdit
            // 
            resources.ApplyResources(this.locale1ErrorMemoEdit, "locale1ErrorMemoEdit");
            this.locale1ErrorMemoEdit.Name = "locale1ErrorMemoEdit";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // locale1GroupControl
            // 
            this.locale1GroupControl.Controls.Add(this.locale1PictureEdit);
            this.locale1GroupControl.Controls.Add(this.locale1ComboBoxEdit);
            this.locale1GroupControl.Controls.Add(this.locale1MemoEdit);
            this.locale1GroupControl.Controls.Add(this.locale1ErrorMemoEdit);
            this.locale1GroupControl.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.locale1GroupControl, "locale1GroupControl");
            this.locale1GroupControl.Name = "locale1GroupControl";
            // 
            // locale1PictureEdit
            // 
            resources.ApplyResources(this.locale1PictureEdit, "locale1PictureEdit");
            this.locale1PictureEdit.Name = "locale1PictureEdit";
            this.locale1PictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.locale1PictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.locale1PictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // locale1ComboBoxEdit
            // 
            resources.ApplyResources(this.locale1ComboBoxEdit, "locale1ComboBoxEdit");
            this.locale1ComboBoxEdit.Name = "locale1ComboBoxEdit";
            this.locale1ComboBoxEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.locale1ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("locale1ComboBoxEdit.Properties.Buttons"))))});
            this.locale1ComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.locale1ComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.locale1ComboBoxEdit_SelectedIndexChanged);
            this.locale1ComboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.locale1ComboBoxEdit_EditValueChanging);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.translatorNotesMemoEdit);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.notesMemoEdit);
            this.groupControl3.Controls.Add(this.invariantMemoEdit);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // notesMemoEdit
            // 
            resources.ApplyResources(this.notesMemoEdit, "notesMemoEdit");
            this.notesMemoEdit.Name = "notesMemoEdit";
            // 
            // invariantMemoEdit
            // 
            resources.ApplyResources(this.invariantMemoEdit, "invariantMemoEdit");
            this.invariantMemoEdit.Name = "invariantMemoEdit";
            // 
            // locale2GroupControl
            // 
            this.locale2GroupControl.Controls.Add(this.locale2PictureEdit);
            this.locale2GroupControl.Controls.Add(this.locale2ComboBoxEdit);
            this.locale2GroupControl.Controls.Add(this.locale2MemoEdit);
            this.locale2GroupControl.Controls.Add(this.locale2ErrorMemoEdit);
            this.locale2GroupControl.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.locale2GroupControl, "locale2GroupControl");
            this.locale2GroupControl.Name = "locale2GroupControl";
            // 
            // locale2PictureEdit
            // 
            resources.ApplyResources(this.locale2PictureEdit, "locale2PictureEdit");
            this.locale2PictureEdit.Name = "locale2PictureEdit";
            this.locale2PictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.locale2PictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.locale2PictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // locale2ComboBoxEdit
            // 
            resources.ApplyResources(this.locale2ComboBoxEdit, "locale2ComboBoxEdit");
            this.locale2ComboBoxEdit.Name = "locale2ComboBoxEdit";
            this.locale2ComboBoxEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.locale2ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("locale2ComboBoxEdit.Properties.Buttons"))))});
            this.locale2ComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.locale2ComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.locale2ComboBoxEdit_SelectedIndexChanged);
            this.locale2ComboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.locale2ComboBoxEdit_EditValueChanging);
            // 
            // locale2MemoEdit
            // 
            resources.ApplyResources(this.locale2MemoEdit, "locale2MemoEdit");
            this.locale2MemoEdit.Name = "locale2MemoEdit";
            // 
            // locale2ErrorMemoEdit
            // 
            resources.ApplyResources(this.locale2ErrorMemoEdit, "locale2ErrorMemoEdit");
            this.locale2ErrorMemoEdit.Name = "locale2ErrorMemoEdit";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // imageCollection
            // 
            resources.ApplyResources(this.imageCollection, "imageCollection");
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // approveNextButton
            // 
            this.approveNextButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("approveNextButton.Appearance.Font")));
            this.approveNextButton.Appearance.Options.UseFont = true;
            this.approveNextButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("approveNextButton.ImageOptions.ImageIndex")));
            this.approveNextButton.ImageOptions.ImageList = this.imageCollection;
            resources.ApplyResources(this.approveNextButton, "approveNextButton");
            this.approveNextButton.Name = "approveNextButton";
            this.approveNextButton.Click += new System.EventHandler(this.approveNextButton_Click);
            // 
            // locale1ReviewButton
            // 
            this.locale1ReviewButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("locale1ReviewButton.ImageOptions.ImageIndex")));
            this.locale1ReviewButton.ImageOptions.ImageList = this.smallImageCollection;
            resources.ApplyResources(this.locale1ReviewButton, "locale1ReviewButton");
            this.locale1ReviewButton.Name = "locale1ReviewButton";
            this.locale1ReviewButton.Click += new System.EventHandler(this.locale1ReviewButton_Click);
            // 
            // smallImageCollection
            // 
            this.smallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImageCollection.ImageStream")));
            this.smallImageCollection.Images.SetKeyName(4, "gears.png");
            // 
            // locale1ErrorButton
            // 
            this.locale1ErrorButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("locale1ErrorButton.ImageOptions.ImageIndex")));
            this.locale1ErrorButton.ImageOptions.ImageList = this.smallImageCollection;
            resources.ApplyResources(this.locale1ErrorButton, "locale1ErrorButton");
            this.locale1ErrorButton.Name = "locale1ErrorButton";
            this.locale1ErrorButton.Click += new System.EventHandler(this.locale1ErrorButton_Click);
            // 
            // locale1ApprovedButton
            // 
            this.locale1ApprovedButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("locale1ApprovedButton.ImageOptions.ImageIndex")));
            this.locale1ApprovedButton.ImageOptions.ImageList = this.smallImageCollection;
            resources.ApplyResources(this.locale1ApprovedButton, "locale1ApprovedButton");
            this.locale1ApprovedButton.Name = "locale1ApprovedButton";
            this.locale1ApprovedButton.Click += new System.EventHandler(this.locale1ApprovedButton_Click);
            // 
            // locale2ReviewButton
            // 
            this.locale2ReviewButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("locale2ReviewButton.ImageOptions.ImageIndex")));
            this.locale2ReviewButton.ImageOptions.ImageList = this.smallImageCollection;
            resources.ApplyResources(this.locale2ReviewButton, "locale2ReviewButton");
            this.locale2ReviewButton.Name = "locale2ReviewButton";
            this.locale2ReviewButton.Click += new System.EventHandler(this.locale2ReviewButton_Click);
            // 
            // locale2ErrorButton
            // 
            this.locale2ErrorButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("locale2ErrorButton.ImageOptions.ImageIndex")));
            this.locale2ErrorButton.ImageOptions.ImageList = this.smallImageCollection;
            resources.ApplyResources(this.locale2ErrorButton, "locale2ErrorButton");
            this.locale2ErrorButton.Name = "locale2ErrorButton";
            this.locale2ErrorButton.Click += new System.EventHandler(this.locale2ErrorButton_Click);
            // 
            // locale2ApprovedButton
            // 
            this.locale2ApprovedButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("locale2ApprovedButton.ImageOptions.ImageIndex")));
            this.locale2ApprovedButton.ImageOptions.ImageList = this.smallImageCollection;
            resources.ApplyResources(this.locale2ApprovedButton, "locale2ApprovedButton");
            this.locale2ApprovedButton.Name = "locale2ApprovedButton";
            this.locale2ApprovedButton.Click += new System.EventHandler(this.locale2ApprovedButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nextButton.Appearance.Font")));
            this.nextButton.Appearance.Options.UseFont = true;
            this.nextButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("nextButton.ImageOptions.ImageIndex")));
            this.nextButton.ImageOptions.ImageList = this.imageCollection;
            this.nextButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.nextButton, "nextButton");
            this.nextButton.Name = "nextButton";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // counterLabelControl
            // 
            this.counterLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("counterLabelControl.Appearance.Font")));
            this.counterLabelControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.counterLabelControl, "counterLabelControl");
            this.counterLabelControl.Name = "counterLabelControl";
            // 
            // previousButton
            // 
            this.previousButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("previousButton.Appearance.Font")));
            this.previousButton.Appearance.Options.UseFont = true;
            this.previousButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("previousButton.ImageOptions.ImageIndex")));
            this.previousButton.ImageOptions.ImageList = this.imageCollection;
            resources.ApplyResources(this.previousButton, "previousButton");
            this.previousButton.Name = "previousButton";
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // itemLabel
            // 
            resources.ApplyResources(this.itemLabel, "itemLabel");
            this.itemLabel.Name = "itemLabel";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // translatorNotesMemoEdit
            // 
            resources.ApplyResources(this.translatorNotesMemoEdit, "translatorNotesMemoEdit");
            this.translatorNotesMemoEdit.Name = "translatorNotesMemoEdit";
            // 
            // ReviewDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemLabel);
            this.Controls.Add(this.previousButton);
            this.Controls.Add(this.counterLabelControl);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.locale2ReviewButton);
            this.Controls.Add(this.locale2ErrorButton);
            this.Controls.Add(this.locale2ApprovedButton);
            this.Controls.Add(this.locale1ReviewButton);
            this.Controls.Add(this.locale1ErrorButton);
            this.Controls.Add(this.locale1ApprovedButton);
            this.Controls.Add(this.locale2GroupControl);
            this.Controls.Add(this.approveNextButton);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.locale1GroupControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReviewDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReviewDlg_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.locale1MemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1ErrorMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1GroupControl)).EndInit();
            this.locale1GroupControl.ResumeLayout(false);
            this.locale1GroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locale1PictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale1ComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invariantMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2GroupControl)).EndInit();
            this.locale2GroupControl.ResumeLayout(false);
            this.locale2GroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locale2PictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2ComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2MemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locale2ErrorMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.translatorNotesMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
