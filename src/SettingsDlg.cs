/*
 * Loads the stored user settings into the dialog's editors, keeps dependent editors enabled or
 * disabled to match their check boxes, and writes everything back only when the dialog closes with
 * an OK result. The Load handler calls SetupForm, which fills each editor and then calls
 * UpdateControls. The two CheckedChanged handlers call UpdateControls again whenever the user
 * toggles a box. FormClosing calls SaveSettings, which copies every editor back, encrypts the
 * proxy password and persists all values with a single Save call. Any other close leaves the
 * stored settings as they were.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Babylon
{
    public partial class SettingsDlg : XtraForm
    {
        public SettingsDlg()
        {
            InitializeComponent();
        }

        private void SetupForm()
        {
            NextRowOnEntercheckEdit.Checked = Properties.Settings.Default.NextRowOnEnter;
            googleApiKeyTextEdit.Text = Properties.Settings.Default.GoogleApiKey;            
            azureAccountKeyTextEdit.Text = Properties.Settings.Default.AzureAccountKey;
            deeplAccountKeyTextEdit.Text = Properties.Settings.Default.DeeplApiKey;

            spellcheckingCheckEdit.Checked = Properties.Settings.Default.SpellCheckingEnabled;
            showTooltipsCheckEdit.Checked = Properties.Settings.Default.ShowTooltips;

            alPathButtonEdit.Text = Properties.Settings.Default.AlPath;

            autoTranslateDuplicatesCheckEdit.Checked = Properties.Settings.Default.AutoTranslateDuplicates;
            setToReviewCheckEdit.Checked = Properties.Settings.Default.AutoTranslateDuplicatesSetToReview;

            createTextEdit.Text = Properties.Settings.Default.SCMCreateCommand;
            checkinTextEdit.Text = Properties.Settings.Default.SCMCheckinCommand;
            checkoutTextEdit.Text = Properties.Settings.Default.SCMCheckoutCommand;
            usePowershellCheckEdit.Checked = Properties.Settings.Default.SCMUsePowerShell;

            proxyHostTextEdit.Text = Properties.Settings.Default.ProxyHost;
            proxyPortTextEdit.Text = Properties.Settings.Default.ProxyPort;
            proxyDefaultCredentialsCheckEdit.Checked = Properties.Settings.Default.ProxyUseDefaultCredentials;
            proxyUsernameTextEdit.Text = Properties.Settings.Default.ProxyUsername;
            // The password is decrypted only when a non-blank value is stored. If decryption
            // throws, an error box is shown and the password editor keeps its previous text, while
            // setup carries on with the domain and UpdateControls.
            try
            {
                if (!string.IsNullOrWhiteSpace(Properties.Settings.Default.ProxyPassword))
                {
                    proxyPasswordTextEdit.Text = StringEncryption.Decrypt(Properties.Settings.Default.ProxyPassword);
                }
            }
            catch
            {
                XtraMessageBox.Show(Properties.Resources.err_CouldNotReadPassword, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            proxyDomainTextEdit.Text = Properties.Settings.Default.ProxyDomain;

            // This runs last so the enabled states always match the loaded check values, whether
            // or not setting Checked above raised CheckedChanged.
            UpdateControls();
        }

        /// <summary>
        /// Disabling an editor keeps its value, so disabled fields are still saved exactly as they
        /// stand.
        /// </summary>
        private void UpdateControls()
        {
            setToReviewCheckEdit.Enabled = autoTranslateDuplicatesCheckEdit.Checked;
            proxyUsernameTextEdit.Enabled = !proxyDefaultCredentialsCheckEdit.Checked;
            proxyPasswordTextEdit.Enabled = !proxyDefaultCredentialsCheckEdit.Checked;
            proxyDomainTextEdit.Enabled = !proxyDefaultCredentialsCheckEdit.Checked;
        }

        private void SettingsDlg_Load(object sender, EventArgs e)
        {
            SetupForm();
        }

        private void SettingsDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK button carries DialogResult.OK and is the AcceptButton, so clicking it or
            // pressing Enter saves. Cancel, Escape or closing the window does not.
            if (DialogResult == DialogResult.OK)
            {
                SaveSettings();
            }
        }

        private void SaveSettings()
        {
            Properties.Settings.Default.NextRowOnEnter = NextRowOnEntercheckEdit.Checked;
            // Only the three service keys are trimmed, so " abc " is stored as "abc". All other
            // text fields are stored exactly as typed.
            Properties.Settings.Default.GoogleApiKey = googleApiKeyTextEdit.Text.Trim();
            Properties.Settings.Default.AzureAccountKey = azureAccountKeyTextEdit.Text.Trim();
            Properties.Settings.Default.DeeplApiKey = deeplAccountKeyTextEdit.Text.Trim();

            Properties.Settings.Default.SpellCheckingEnabled = spellcheckingCheckEdit.Checked;
            Properties.Settings.Default.ShowTooltips = showTooltipsCheckEdit.Checked;

            Properties.Settings.Default.AlPath = alPathButtonEdit.Text;

            Properties.Settings.Default.AutoTranslateDuplicates = autoTranslateDuplicatesCheckEdit.Checked;
            Properties.Settings.Default.AutoTranslateDuplicatesSetToReview = setToReviewCheckEdit.Checked;

            Properties.Settings.Default.SCMCreateCommand = createTextEdit.Text;
            Properties.Settings.Default.SCMCheckoutCommand = checkoutTextEdit.Text;
            Properties.Settings.Default.SCMCheckinCommand = checkinTextEdit.Text;
            Properties.Settings.Default.SCMUsePowerShell = usePowershellCheckEdit.Checked;

            Properties.Settings.Default.ProxyHost = proxyHostTextEdit.Text;
            Properties.Settings.Default.ProxyPort = proxyPortTextEdit.Text;
            Properties.Settings.Default.ProxyUseDefaultCredentials = proxyDefaultCredentialsCheckEdit.Checked;
            Properties.Settings.Default.ProxyUsername = proxyUsernameTextEdit.Text;
            // The password is encrypted on every save, even when it is empty or its editor is
            // disabled.
            Properties.Settings.Default.ProxyPassword = StringEncryption.Encrypt(proxyPasswordTextEdit.Text);
            Properties.Settings.Default.ProxyDomain = proxyDomainTextEdit.Text;

            // All of the assignments above only change the in-memory settings until this call
            // persists them.
            Properties.Settings.Default.Save();
        }

        private void alPathButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Seeds the browser with the current path so it opens there. The editor text changes
            // only if the user confirms a folder.
            folderBrowserDialog.SelectedPath = alPathButtonEdit.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                alPathButtonEdit.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void autoTranslateDuplicatesCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void proxyDefaultCredentialsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
    }
}
