using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Babylon.Properties;
using DevExpress.XtraEditors;

namespace Babylon.Verifier
{
	/// <summary>
	/// Runs the chosen verifiers over the solution's translations, marks the faulty ones (QualityStatus.ErrorVerifier)
	/// and lists what was found. Marks of an earlier run are taken back first.
	/// </summary>
	public partial class VerifierDlg : XtraForm
	{
		private const int DefaultMaxLengthPercent = 200;
		private readonly StringFormats _stringFormats = new StringFormats();
		private bool _verifying = false;

		public VerifierDlg()
		{
			InitializeComponent();
		}

		public LocalizationSolution.LocalizationSolution Solution { get; set; }

		private void VerifierDlg_Load(object sender, EventArgs e)
		{
			foreach (string format in _stringFormats.Items.Keys)
				stringFormatComboBoxEdit.Properties.Items.Add(format);
			stringFormatComboBoxEdit.Properties.Items.Add(Resources.stringFormat_Other);
			stringFormatComboBoxEdit.SelectedIndex = 0;
			maxLengthTextEdit.Text = DefaultMaxLengthPercent.ToString();
			UpdateControls();
		}

		private void UpdateControls()
		{
			stringFormatComboBoxEdit.Enabled = stringFormatCheckEdit.Checked && !_verifying;
			regexTextEdit.Enabled = stringFormatComboBoxEdit.Enabled && !_stringFormats.Items.ContainsKey(stringFormatComboBoxEdit.Text);
			maxLengthTextEdit.Enabled = stringLengthCheckEdit.Checked && !_verifying;
			verifyButton.Enabled = !_verifying;
			closeButton.Enabled = !_verifying;
		}

		private List<IVerifier> CreateVerifiers(ResourceItemList items, List<string> locales)
		{
			List<IVerifier> verifiers = new List<IVerifier>();
			if (stringFormatCheckEdit.Checked)
			{
				string pattern = regexTextEdit.Enabled ? regexTextEdit.Text : _stringFormats.Items[stringFormatComboBoxEdit.Text];
				try
				{
					verifiers.Add(new StringFormatVerifier(items, locales, pattern));
				}
				catch (ArgumentException ex)
				{
					XtraMessageBox.Show(string.Format(Resources.err_InvalidStringFormatRegex, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
			}
			if (punctuationCheckEdit.Checked)
				verifiers.Add(new PunctuationVerifier(items, locales));
			if (spacingCheckEdit.Checked)
				verifiers.Add(new SpacingVerifier(items, locales));
			if (menuShortcutCheckEdit.Checked)
				verifiers.Add(new MenuShortcutVerifier(items, locales));
			if (stringLengthCheckEdit.Checked)
			{
				int maxPercent;
				if (!int.TryParse(maxLengthTextEdit.Text, out maxPercent) || maxPercent <= 0)
				{
					maxPercent = DefaultMaxLengthPercent;
					maxLengthTextEdit.Text = maxPercent.ToString();
				}
				verifiers.Add(new StringLengthVerifier(items, locales, maxPercent));
			}
			if (consistencyCheckEdit.Checked)
				verifiers.Add(new ConsistencyVerifier(items, locales));
			AddTranslationMemoryVerifier(verifiers, items, locales);
			return verifiers;
		}

		/// <summary>
		/// Adds the translation memory check while a translation memory is open (TMConsistencyVerifier.cs).
		/// </summary>
		partial void AddTranslationMemoryVerifier(List<IVerifier> verifiers, ResourceItemList items, List<string> locales);

		private void verifyButton_Click(object sender, EventArgs e)
		{
			ResourceItemList items = Solution.Items;
			List<IVerifier> verifiers = CreateVerifiers(items, Solution.Locales);
			if (verifiers == null)
				return;

			List<VerifierError> errors = new List<VerifierError>();
			try
			{
				Cursor = Cursors.WaitCursor;
				_verifying = true;
				UpdateControls();

				foreach (ResourceItem item in items)
				{
					foreach (LocaleItem localeItem in item.LocaleItems)
					{
						if (localeItem.QualityStatus == QualityStatus.ErrorVerifier)
						{
							localeItem.Error = "";
							localeItem.QualityStatus = QualityStatus.ToReview;
						}
					}
				}

				int total = Math.Max(1, verifiers.Count * items.Count);
				for (int i = 0; i < verifiers.Count; i++)
				{
					IVerifier verifier = verifiers[i];
					int done = i * items.Count;
					verifier.ResultChanged += delegate
					{
						progressBarControl.Position = (done + verifier.Result.CheckedCount) * 100 / total;
						Application.DoEvents();
					};
					verifier.Verify();
					errors.AddRange(verifier.Result.Errors);
				}
			}
			finally
			{
				_verifying = false;
				gridControl.DataSource = errors;
				resultLabelControl.Text = string.Format("{0} errors found", errors.Count);
				UpdateControls();
				Cursor = Cursors.Default;
			}
		}

		private void VerifierDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_verifying)
				e.Cancel = true;
		}

		private void checkEdit_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}
	}
}
