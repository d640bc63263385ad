/*
 * Lets the user pick two of the active locales and swaps them through the active solution's
 * SwapLocales, then refreshes the assigned view. The caller must set ActiveLocales and View before
 * the form is used: Load builds the combo boxes from ActiveLocales and from every locale name the
 * globalization helper reports, and View is used after every swap attempt. Every selection change
 * goes through UpdateControls, which derives all enabled states from the selections and the
 * _swapping flag. While a swap runs, that flag locks the controls and blocks closing; afterwards
 * the lists are rebuilt with nothing selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Babylon
{
    public partial class SwapLocalesDlg : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Stays null until the setter runs, and SetupForm iterates it without a check, so it must
        /// be set before Load.
        /// </summary>
        private List<string> _activeLocales = null;
        public List<string> ActiveLocales {
            set {
                if (value == null) {
                    throw new ArgumentNullException("ActiveLocales");
                }
                _activeLocales = value;
            }
        }

        /// <summary>
        /// Used without a null check after every swap attempt, so it needs a value before the swap
        /// button is clicked.
        /// </summary>
        private IView _view = null;
        public IView View {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// Shows the description followed by the code in brackets, but compares by Name alone.
        /// </summary>
        private struct LocaleItem : IComparable {
            public string Name;
            public string EnglishName;
            public LocaleItem(string name) {
                Name = name;
                EnglishName = GlobalizationTools.Instance.GetLocaleDescription(Name);
            }
            public override string ToString() {
                return EnglishName + "[" + Name + "]";
            }
            public int CompareTo(object obj) {
                return Name.CompareTo(((LocaleItem)obj).Name);
            }
        }

        public SwapLocalesDlg() {
            InitializeComponent();
        }

        private void SetupForm() {
            locale1ComboBoxEdit.Properties.Items.Clear();
            locale2ComboBoxEdit.Properties.Items.Clear();
            invariantComboBoxEdit.Properties.Items.Clear();
            // Sorting is off while the box fills and is switched on once afterwards.
            invariantComboBoxEdit.Properties.Sorted = false;

            locale1ComboBoxEdit.SelectedIndex = -1;
            locale2ComboBoxEdit.SelectedIndex = -1;
            invariantComboBoxEdit.SelectedIndex = -1;
            // Both swap boxes get the same items in the same order, so equal indices mean the same
            // locale, which UpdateControls relies on.
            foreach (string localeName in _activeLocales) {
                // add them to the swap combo boxes.
                locale1ComboBoxEdit.Properties.Items.Add(new LocaleItem(localeName));
                locale2ComboBoxEdit.Properties.Items.Add(new LocaleItem(localeName));
            }

            // add all of the locales to the invariant combo box.
            foreach (string localeName in GlobalizationTools.Instance.GetAllLocaleNames()) {
                // The empty-named entry is never offered as a replacement.
                if (localeName != "") {
                    invariantComboBoxEdit.Properties.Items.Add(new LocaleItem(localeName));
                }
            }
            invariantComboBoxEdit.Properties.Sorted = true;

            UpdateControls();
        }

        private bool _swapping = false;
        private void UpdateControls() {
            swapButton.Enabled = locale1ComboBoxEdit.SelectedIndex >= 0 && locale2ComboBoxEdit.SelectedIndex >= 0 && locale1ComboBoxEdit.SelectedIndex != locale2ComboBoxEdit.SelectedIndex && !_swapping;
            cancelButton.Enabled = !_swapping;

            locale1ComboBoxEdit.Enabled = !_swapping;
            locale2ComboBoxEdit.Enabled = !_swapping;

            // Example: the first box holds the empty-named item and the second a named locale.
            // invariantRequired becomes true, and swapping stays disabled until a replacement is
            // picked.
            bool invariantRequired = false;
            if (locale1ComboBoxEdit.SelectedIndex >= 0 && ((LocaleItem)locale1ComboBoxEdit.SelectedItem).Name == "") {
                invariantRequired = true;
            }
            else if (locale2ComboBoxEdit.SelectedIndex >= 0 && ((LocaleItem)locale2ComboBoxEdit.SelectedItem).Name == "") {
                invariantRequired = true;
            }

            invariantComboBoxEdit.Enabled = !_swapping && invariantRequired;

            swapButton.Enabled = locale1ComboBoxEdit.SelectedIndex >= 0 && locale2ComboBoxEdit.SelectedIndex >= 0 && locale1ComboBoxEdit.SelectedIndex != locale2ComboBoxEdit.SelectedIndex && !_swapping && (!invariantRequired || invariantComboBoxEdit.SelectedIndex >= 0);
        }

        private void SwapLocalesDlg_Load(object sender, EventArgs e) {
            SetupForm();
        }

        private void localesCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) {
            UpdateControls();
        }

        private void swapButton_Click(object sender, EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;

                _swapping = true;
                UpdateControls();

                string invariantLocaleName = null;
                if (invariantComboBoxEdit.SelectedIndex >= 0) {
                    invariantLocaleName = ((LocaleItem)invariantComboBoxEdit.SelectedItem).Name;
                }

                // The callback moves the bar and pumps messages so it repaints during the run. The
                // disabled controls and the FormClosing handler keep user input from interfering
                // meanwhile.
                SolutionManager.Instance.ActiveSolution.SwapLocales(((LocaleItem)locale1ComboBoxEdit.SelectedItem).Name, ((LocaleItem)locale2ComboBoxEdit.SelectedItem).Name, invariantLocaleName, delegate (int progress) {
                    progressBarControl.Position = progress;
                    Application.DoEvents();
                });
            } finally {
                // Runs even when SwapLocales throws, so the flag is cleared and the lists are
                // rebuilt with no selection either way.
                _view.Refresh(true);

                _swapping = false;
                _activeLocales = SolutionManager.Instance.ActiveSolution.Locales;
                SetupForm();
                UpdateControls();

                Cursor = Cursors.Default;
            }
        }

        private void SwapLocalesDlg_FormClosing(object sender, FormClosingEventArgs e) {
            // Cancels any close request while a swap runs, because the message pumping in the
            // progress callback could otherwise dispatch one.
            if (_swapping) {
                // we are processing, don't allow closing.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// All three combo boxes share this handler.
        /// </summary>
        private void locale1ComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateControls();
        }
    }
}
