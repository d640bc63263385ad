/*
 * Shows a modal list of locales, lets the user pick one, and returns it through SelectedLocale
 * after the dialog closes. Callers set LocalesToDisplay and LocalesToExclude before showing it,
 * because the Load handler calls SetupForm, which reads both lists once to fill the list box with
 * LocaleItem entries. An empty display list is replaced by every name GlobalizationTools reports.
 * OK stays disabled until an item is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Babylon
{
    /// <summary>Prompts user to select a locale.</summary>
    /// <remarks>Create a specialized instance of this class, call its <see cref='ShowDialog()'/> 
    /// method, then access the <see cref='SelectedLocale'/> property to get the user's selection.
    /// </remarks>
    public partial class SelectLocaleDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Both lists start empty and their setters reject null, so SetupForm reads them without
        /// null checks.
        /// </summary>
        List<string> _localesToExclude = new List<string>();
        List<string> _localesToDisplay = new List<string>();
        
        public SelectLocaleDlg()
        {
            InitializeComponent();
        }

        #region Public Interface

        /// <summary>Gets / sets a list of locales that should never appear in the locales list.</summary>
        public List<string> LocalesToExclude
        {
            get { return _localesToExclude; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _localesToExclude = value;
            }
        }

        /// <summary>Gets / sets a list of locales that should appear in the locales list.</summary>
        /// <remarks>If this list is empty, all locales accessible from <see cref='GlobalizationTools'/> 
        /// will appear (less any locales that appear in LocalesToExclude).</remarks>
        public List<string> LocalesToDisplay
        {
            get { return _localesToDisplay; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _localesToDisplay = value;
            }
        }

        /// <summary>Gets the currently selected locale.</summary>
        /// <remarks>If the value is null, then no locale as been selected.</remarks>
        public string SelectedLocale
        {
            get 
            {
                // A negative index means nothing is selected. Otherwise the item is a LocaleItem,
                // because SetupForm adds only those.
                if (localesListBoxControl.SelectedIndex < 0)
                {
                    return null;
                }
                else
                {
                    return ((LocaleItem)localesListBoxControl.SelectedItem).Name;
                }
            }
        }

        #endregion

        #region Private Implementation

        private struct LocaleItem
        {
            public string Name;
            public string EnglishName;

            public LocaleItem(string name)
            {
                this.Name = name;
                this.EnglishName = GlobalizationTools.Instance.GetLocaleDescription(this.Name);
            }

            public override string ToString()
            {
                // Builds the list box text: EnglishName "X" and Name "y" give "X[y]". The designer
                // sets an ascending SortOrder on this text, so entries are ordered by description
                // first.
                return EnglishName + "[" + Name + "]";
            }
        }
        
        private void SetupForm()
        {
            if (_localesToDisplay.Count == 0)
            {
                // This adds to the same list object the caller assigned, so once the dialog loads,
                // the caller's list holds all the names.
                _localesToDisplay.AddRange(GlobalizationTools.Instance.GetAllLocaleNames());
            }

            this.localesListBoxControl.BeginUpdate();
            foreach (string localeName in _localesToDisplay)
            {
                // Empty names are dropped. Exclusion is an exact, case-sensitive match against
                // LocalesToExclude.
                if (localeName == "") continue;
                if (_localesToExclude.Contains(localeName)) continue; // skip locales that we want to exclude
                this.localesListBoxControl.Items.Add(new LocaleItem(localeName));
            }
            this.localesListBoxControl.EndUpdate();

            // With no selection, UpdateControls leaves OK disabled until the user picks an entry.
            this.localesListBoxControl.SelectedIndex = -1;
            UpdateControls();
        }

        private void UpdateControls()
        {
            OKButton.Enabled = (localesListBoxControl.SelectedIndex >= 0);
        }
        #endregion

        #region Event Handlers

        private void SelectLocaleDlg_Load(object sender, EventArgs e)
        {
            SetupForm();
        }

        private void localesListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void localesListBoxControl_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. A double-click with nothing selected
            // is ignored.
            if (localesListBoxControl.SelectedIndex >= 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
