using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.LocalizationSolution
{
	/// <summary>
	/// The edit panel of the focused string and locale: invariant text, translation and its quality status.
	/// SaveData writes the changes through the ResourceItem; unknown words are marked while spell checking is on.
	/// </summary>
	public class ResourceItemEditControl : XtraUserControl
	{
		internal readonly RichTextBox _invariantTextBox = new RichTextBox { Dock = DockStyle.Fill };
		internal readonly RichTextBox _localeTextBox = new RichTextBox { Dock = DockStyle.Fill };
		internal readonly ComboBox _qualityComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
		private readonly Label _localeLabel = new Label { AutoSize = true };
		private ResourceItem _resourceItem;
		private string _locale;
		private bool _allowEditingInvariant, _spellCheckingEnabled, _marking, _loading;

		public ResourceItemEditControl()
		{
			TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			table.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
			table.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
			table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			table.Controls.Add(new Label { Text = Properties.Resources.txt_InvariantLocale, AutoSize = true }, 0, 0);
			table.Controls.Add(_invariantTextBox, 1, 0);
			table.Controls.Add(_localeLabel, 0, 1);
			table.Controls.Add(_localeTextBox, 1, 1);
			table.Controls.Add(new Label { Text = "Quality status", AutoSize = true }, 0, 2);
			table.Controls.Add(_qualityComboBox, 1, 2);
			foreach (QualityStatus status in Enum.GetValues(typeof(QualityStatus)))
				_qualityComboBox.Items.Add(status);
			_invariantTextBox.TextChanged += (s, e) => { MarkMisspelledWords(_invariantTextBox, ResourceItem.InvariantLocaleName); SaveData(); };
			_localeTextBox.TextChanged += (s, e) => { MarkMisspelledWords(_localeTextBox, _locale); SaveData(); };
			_qualityComboBox.SelectedIndexChanged += (s, e) => SaveData();
			Controls.Add(table);
			SetLocaleItem(null, null);
		}

		public ResourceItem ResourceItem
		{
			get { return _resourceItem; }
		}

		public bool AllowEditingInvariant
		{
			set { _allowEditingInvariant = value; SetLocaleItem(_resourceItem); }
		}

		public bool SpellCheckingEnabled
		{
			set { _spellCheckingEnabled = value; SetLocaleItem(_resourceItem); }
		}

		public bool AllowEditApproved { get; set; } = true;

		public void SetLocaleItem(ResourceItem item)
		{
			SetLocaleItem(item, _locale);
		}

		/// <summary>Shows an item's current values in a locale ("nn-nn" = invariant); writes nothing.</summary>
		public void SetLocaleItem(ResourceItem item, string locale)
		{
			_loading = true;
			_resourceItem = item;
			_locale = locale;
			bool invariant = locale == null || locale == ResourceItem.InvariantLocaleName;
			LocaleItem li = item == null || invariant ? null : item.GetLocaleItem(locale);
			_localeLabel.Text = invariant ? "" : locale;
			_invariantTextBox.Text = item == null ? "" : Text(item.GetLocaleItem(ResourceItem.InvariantLocaleName));
			_invariantTextBox.ReadOnly = item == null || !_allowEditingInvariant;
			_localeTextBox.Text = Text(li);
			_localeTextBox.ReadOnly = item == null || invariant || (li != null && li.QualityStatus == QualityStatus.Approved && !AllowEditApproved);
			_qualityComboBox.SelectedItem = li == null ? QualityStatus.NotApplicable : li.QualityStatus;
			_qualityComboBox.Enabled = li != null && !_localeTextBox.ReadOnly;
			_loading = false;
		}

		/// <summary>Writes the shown texts and quality status back where they differ from the item's.</summary>
		public void SaveData()
		{
			if (_resourceItem == null || _loading)
				return;
			if (!_invariantTextBox.ReadOnly && _invariantTextBox.Text != Text(_resourceItem.GetLocaleItem(ResourceItem.InvariantLocaleName)))
				_resourceItem.SetLocaleText(ResourceItem.InvariantLocaleName, _invariantTextBox.Text, true);
			if (_localeTextBox.ReadOnly)
				return;
			if (_localeTextBox.Text != Text(_resourceItem.GetLocaleItem(_locale)))
				_resourceItem.SetLocaleText(_locale, _localeTextBox.Text, true);
			LocaleItem li = _resourceItem.GetLocaleItem(_locale);
			if (li != null && _qualityComboBox.SelectedItem is QualityStatus && li.QualityStatus != (QualityStatus)_qualityComboBox.SelectedItem)
				li.QualityStatus = (QualityStatus)_qualityComboBox.SelectedItem;
		}

		private static string Text(LocaleItem li)
		{
			return li == null ? "" : li.Text ?? "";
		}

		private void MarkMisspelledWords(RichTextBox box, string locale)
		{
			if (_marking)
				return;
			_marking = true;
			int start = box.SelectionStart, length = box.SelectionLength;
			box.SelectAll();
			box.SelectionColor = box.ForeColor;
			box.SelectionFont = box.Font;
			if (_spellCheckingEnabled)
			{
				if (locale == ResourceItem.InvariantLocaleName)
					locale = SolutionManager.Instance.ActiveSolution?.InvariantLocale;
				foreach (Match m in DictionaryManager.Instance.FindMisspelledWords(box.Text, locale))
				{
					box.Select(m.Index, m.Length);
					box.SelectionColor = Color.Red;
					box.SelectionFont = new Font(box.Font, FontStyle.Underline);
				}
			}
			box.Select(start, length);
			_marking = false;
		}
	}
}
