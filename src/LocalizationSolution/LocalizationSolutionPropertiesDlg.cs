using System.Windows.Forms;
using DevExpress.XtraEditors;
using Babylon.Properties;

namespace Babylon.LocalizationSolution
{
    /// <summary>
    /// Name and options of the solution; the invariant locale is shown only (SwapLocales changes it).
    /// </summary>
    public class LocalizationSolutionPropertiesDlg : XtraForm
    {
        private TextEdit nameTextEdit = new TextEdit();
        private TextEdit invariantTextEdit = new TextEdit { ReadOnly = true };
        private CheckEdit autoDoNotTranslateCheckEdit = new CheckEdit();
        private CheckEdit allowEditingInvariantCheckEdit = new CheckEdit();
        private CheckEdit removeOrphanedStringsCheckEdit = new CheckEdit();
        private SimpleButton okButton = new SimpleButton();

        public LocalizationSolution Solution { get; set; }

        public LocalizationSolutionPropertiesDlg()
        {
            Text = "Solution properties";
            DialogLayout.Build(this, okButton,
                DialogLayout.Field("Solution name", nameTextEdit),
                DialogLayout.Field("Invariant locale", invariantTextEdit),
                DialogLayout.Field("Mark strings needing no translation as \"do not translate\"", autoDoNotTranslateCheckEdit),
                DialogLayout.Field("Allow editing the invariant texts", allowEditingInvariantCheckEdit),
                DialogLayout.Field("Remove orphaned strings when updating resource files", removeOrphanedStringsCheckEdit));
            nameTextEdit.Properties.MaxLength = 50;
            Load += LocalizationSolutionPropertiesDlg_Load;
            FormClosing += LocalizationSolutionPropertiesDlg_FormClosing;
        }

        private void LocalizationSolutionPropertiesDlg_Load(object sender, System.EventArgs e)
        {
            nameTextEdit.Text = Solution.Name;
            invariantTextEdit.Text = GlobalizationTools.Instance.GetLocaleDescription(Solution.InvariantLocale) + " [" + Solution.InvariantLocale + "]";
            autoDoNotTranslateCheckEdit.Checked = Solution.AutoDoNotTranslate;
            allowEditingInvariantCheckEdit.Checked = Solution.AllowEditingInvariant;
            removeOrphanedStringsCheckEdit.Checked = Solution.RemoveOrphanedStrings;
        }

        private void LocalizationSolutionPropertiesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            if (nameTextEdit.Text.IsEmptyString())
            {
                nameTextEdit.ErrorText = Resources.err_SolutionNameMandatory;
                e.Cancel = true;
                return;
            }

            if (Solution.Name != nameTextEdit.Text.Trim())
                Solution.Name = nameTextEdit.Text.Trim();
            if (Solution.AutoDoNotTranslate != autoDoNotTranslateCheckEdit.Checked)
                Solution.AutoDoNotTranslate = autoDoNotTranslateCheckEdit.Checked;
            if (Solution.AllowEditingInvariant != allowEditingInvariantCheckEdit.Checked)
                Solution.AllowEditingInvariant = allowEditingInvariantCheckEdit.Checked;
            if (Solution.RemoveOrphanedStrings != removeOrphanedStringsCheckEdit.Checked)
                Solution.RemoveOrphanedStrings = removeOrphanedStringsCheckEdit.Checked;
        }
    }
}
