/*
 * Machine-translates the strings of the active solution, or of one of its projects, from a source to a
 * target locale with Google, Microsoft, DeepL or the pseudo translator (Translation.AutoTranslator does
 * the work). The loop awaits each translation on the UI thread, so a second click on the button, now
 * labelled Cancel, stops it after the current string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.Properties;
using Babylon.Translation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Babylon
{
	public class AutoTranslationDlg : XtraForm
	{
		Babylon.LocalizationSolution.LocalizationSolution _solution;
		bool _translating;
		readonly ImageComboBoxEdit _engineEdit = new ImageComboBoxEdit(), _scopeEdit = new ImageComboBoxEdit(),
			_sourceEdit = new ImageComboBoxEdit(), _targetEdit = new ImageComboBoxEdit(), _ampersandEdit = new ImageComboBoxEdit();
		readonly CheckEdit _changedEdit = new CheckEdit { Text = "Changed" }, _autoTranslatedEdit = new CheckEdit { Text = "Auto translated" },
			_toReviewEdit = new CheckEdit { Text = "To review" }, _errorEdit = new CheckEdit { Text = "Error" };
		readonly ProgressBarControl _progressBar = new ProgressBarControl();
		readonly LabelControl _countLabel = new LabelControl();
		readonly SimpleButton _translateButton = new SimpleButton(), _closeButton = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel };

		public AutoTranslationDlg()
		{
			Text = "Automatic translation";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(460, 330);
			CancelButton = _closeButton;
			int y = 12;
			foreach (var row in new (string, Control)[] { ("Translator", _engineEdit), ("Strings of", _scopeEdit), ("Source locale", _sourceEdit),
				("Target locale", _targetEdit), ("Ampersands", _ampersandEdit) })
			{
				Controls.Add(new LabelControl { Text = row.Item1, Location = new Point(12, y + 3) });
				row.Item2.SetBounds(120, y, 328, 21);
				Controls.Add(row.Item2);
				y += 30;
			}
			Controls.Add(new LabelControl { Text = "Overwrite translations that are", Location = new Point(12, y + 3) });
			int x = 12;
			foreach (CheckEdit check in new[] { _changedEdit, _autoTranslatedEdit, _toReviewEdit, _errorEdit })
			{
				check.SetBounds(x, y + 24, 108, 21);
				Controls.Add(check);
				x += 110;
			}
			_progressBar.SetBounds(12, y + 60, 436, 18);
			_countLabel.Location = new Point(12, y + 86);
			_translateButton.SetBounds(254, 296, 110, 24);
			_closeButton.SetBounds(372, 296, 76, 24);
			Controls.AddRange(new Control[] { _progressBar, _countLabel, _translateButton, _closeButton });

			foreach (AutoTranslationEngine engine in Enum.GetValues(typeof(AutoTranslationEngine)))
				_engineEdit.Properties.Items.Add(new ImageComboBoxItem(engine + " Translator", engine, -1));
			foreach (AutoTranslationAmpersandOption option in Enum.GetValues(typeof(AutoTranslationAmpersandOption)))
				_ampersandEdit.Properties.Items.Add(new ImageComboBoxItem(option == AutoTranslationAmpersandOption.None ? "Keep" : option.ToString(), option, -1));
			_engineEdit.SelectedIndex = 0;
			_ampersandEdit.SelectedIndex = 0;
			_sourceEdit.SelectedIndexChanged += (s, e) => UpdateControls();
			_targetEdit.SelectedIndexChanged += (s, e) => UpdateControls();
			_translateButton.Click += translateButton_Click;
			Load += AutoTranslationDlg_Load;
			FormClosing += (s, e) => e.Cancel = _translating;
		}

		private void AutoTranslationDlg_Load(object sender, EventArgs e)
		{
			_solution = SolutionManager.Instance.ActiveSolution;
			_scopeEdit.Properties.Items.Add(new ImageComboBoxItem(_solution.Name, _solution, -1));
			foreach (Project project in _solution.Projects)
				_scopeEdit.Properties.Items.Add(new ImageComboBoxItem(project.Name, project, -1));
			_scopeEdit.SelectedIndex = 0;
			foreach (string locale in _solution.Locales)
			{
				string description = GlobalizationTools.Instance.GetLocaleDescription(locale) + "[" + locale + "]";
				_sourceEdit.Properties.Items.Add(new ImageComboBoxItem(description, locale, -1));
				if (locale != "")
					_targetEdit.Properties.Items.Add(new ImageComboBoxItem(description, locale, -1));
			}
			_sourceEdit.SelectedIndex = _solution.Locales.IndexOf("");
			UpdateControls();
		}

		private void UpdateControls()
		{
			foreach (Control control in new Control[] { _engineEdit, _scopeEdit, _sourceEdit, _targetEdit, _ampersandEdit, _changedEdit, _autoTranslatedEdit, _toReviewEdit, _errorEdit, _closeButton })
				control.Enabled = !_translating;
			_translateButton.Enabled = _sourceEdit.SelectedIndex >= 0 && _targetEdit.SelectedIndex >= 0;
			_translateButton.Text = _translating ? Resources.txt_TranslateBtn_Cancel : Resources.txt_TranslateBtn_Translate;
		}

		private async void translateButton_Click(object sender, EventArgs e)
		{
			if (_translating)
			{
				_translating = false;
				return;
			}
			string source = (string)_sourceEdit.EditValue, target = (string)_targetEdit.EditValue;
			if (source == target)
			{
				XtraMessageBox.Show(Resources.txt_TranslationLocalesMustDiffer, Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			ITranslator translator = AutoTranslator.CreateTranslator((AutoTranslationEngine)_engineEdit.EditValue, out string keyNotSet);
			if (translator == null)
			{
				XtraMessageBox.Show(keyNotSet, Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			var autoTranslator = new AutoTranslator(translator, source, target, _solution.InvariantLocale)
			{
				AmpersandOption = (AutoTranslationAmpersandOption)_ampersandEdit.EditValue,
				OverwriteOptions = (_changedEdit.Checked ? AutoTranslationOverwriteOptions.overwriteChanged : 0) |
					(_autoTranslatedEdit.Checked ? AutoTranslationOverwriteOptions.overwriteAutoTranslated : 0) |
					(_toReviewEdit.Checked ? AutoTranslationOverwriteOptions.overwriteToReview : 0) |
					(_errorEdit.Checked ? AutoTranslationOverwriteOptions.overwriteError : 0)
			};

			_translating = true;
			UpdateControls();
			try
			{
				string error = await autoTranslator.CheckLanguages();
				if (error != null)
				{
					XtraMessageBox.Show(error, Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				LocalizationProject project = _scopeEdit.EditValue as LocalizationProject;
				List<ResourceItem> items = autoTranslator.GetItemsToBeTranslated(project == null ? _solution.Items : project.Items);
				_progressBar.Properties.Maximum = items.Count;
				_progressBar.Position = 0;
				int count = 0;
				foreach (ResourceItem item in items)
				{
					// A failed translation has been shown by the translator: the run stops there.
					if (!_translating || !await autoTranslator.Translate(item))
						break;
					_progressBar.Position = ++count;
					_countLabel.Text = String.Format(Resources.txt_TranslationsCount, count);
				}
			}
			finally
			{
				_translating = false;
				UpdateControls();
			}
		}
	}
}
