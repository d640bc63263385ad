using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.ICUMessageFormat;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Babylon.LocalizationSolution
{
	/// <summary>
	/// The string grid: a row per resource item with its file, name, invariant text, one text per locale, translation
	/// status, notes, do-not-translate and excluded. Edits are written through the ResourceItem, so they can be undone.
	/// </summary>
	public class LocalizationControl : XtraUserControl
	{
		private const string FileField = "ResourceName", NameField = "Name", NotesField = "Notes", DoNotTranslateField = "DoNotTranslate";
		private const string StatusField = "Status", ExcludedField = "Excluded";
		private static readonly ICUMessageFormatTool IcuTool = new ICUMessageFormatTool();

		internal readonly GridControl _gridControl = new GridControl();
		internal readonly GridView _gridView = new GridView();
		private ResourceItemList _items = new ResourceItemList();
		private List<string> _activeLocales = new List<string>();
		private string _statusScope = "";
		private StatusBackcolor _statusBackcolor;
		private string _lastLocale;
		private bool _showFilenameColumn = true, _allowEditingInvariant, _allowDoNotTranslate = true, _allowExcluded = true, _allowEditComment = true;
		private ToolStripMenuItem _copyToAllLocalesMenuItem;

		public event EventHandler<FocusedLocaleItemChangedEventArgs> FocusedLocaleItemChanged;
		public event EventHandler DataChanged;
		public event EventHandler<LocaleDataChangedEventArgs> LocaleDataChanged;
		public event EventHandler<ResourceItemEventArgs> ItemExcluded;

		public LocalizationControl()
		{
			_gridView.GridControl = _gridControl;
			_gridView.OptionsSelection.MultiSelect = true;
			_gridView.OptionsHint.ShowCellHints = Properties.Settings.Default.ShowTooltips;
			_gridView.CustomUnboundColumnData += _gridView_CustomUnboundColumnData;
			_gridView.CellValueChanged += (s, e) => { if (LocaleOf(e.Column) == null) DataChanged?.Invoke(this, EventArgs.Empty); };
			_gridView.RowCellStyle += _gridView_RowCellStyle;
			_gridView.FocusedRowChanged += (s, e) => FireFocusedLocaleItemChanged();
			_gridView.FocusedColumnChanged += (s, e) => FireFocusedLocaleItemChanged();
			_gridView.DoubleClick += (s, e) => EditIcuMessage();
			_copyToAllLocalesMenuItem = new ToolStripMenuItem("Copy to all locales", null, (s, e) => CopyToAllLocales());
			_gridControl.ContextMenuStrip = new ContextMenuStrip();
			_gridControl.ContextMenuStrip.Items.Add(_copyToAllLocalesMenuItem);
			_gridControl.Dock = DockStyle.Fill;
			Controls.Add(_gridControl);
			BuildColumns();
		}

		#region properties
		public ResourceItemList Items
		{
			get { return _items; }
			set
			{
				_items = value ?? new ResourceItemList();
				_gridControl.DataSource = _items;
			}
		}

		public List<string> ActiveLocales
		{
			set
			{
				_activeLocales = (value ?? new List<string>()).Where(l => l != "" && l != ResourceItem.InvariantLocaleName).ToList();
				BuildColumns();
			}
		}

		public bool ShowFilenameColumn
		{
			get { return _showFilenameColumn; }
			set { _showFilenameColumn = value; BuildColumns(); }
		}

		public bool AllowEditingInvariant
		{
			set { if (_allowEditingInvariant != value) { _allowEditingInvariant = value; BuildColumns(); } }
		}

		public bool AllowCopyToAllLocales
		{
			set { _copyToAllLocalesMenuItem.Visible = value; }
		}

		public bool AllowDoNotTranslate
		{
			set { if (_allowDoNotTranslate != value) { _allowDoNotTranslate = value; BuildColumns(); } }
		}

		public bool AllowExcluded
		{
			set { if (_allowExcluded != value) { _allowExcluded = value; BuildColumns(); } }
		}

		public bool AllowEditApproved { get; set; } = true;

		public bool AllowEditComment
		{
			set { if (_allowEditComment != value) { _allowEditComment = value; BuildColumns(); } }
		}

		public bool SpellCheckingEnabled { get; set; }

		public bool EnableHorizontalScrolling
		{
			get { return !_gridView.OptionsView.ColumnAutoWidth; }
			set { _gridView.OptionsView.ColumnAutoWidth = !value; _gridControl.RefreshDataSource(); }
		}

		public StatusBackcolor StatusBackcolor
		{
			get { return _statusBackcolor; }
			set { _statusBackcolor = value; _gridControl.Invalidate(true); }
		}

		/// <summary>The locale the status colours and the status column look at; "" for all locales.</summary>
		public string StatusScope
		{
			set { _statusScope = value; _gridControl.Invalidate(true); }
		}
		#endregion

		#region public
		public override void Refresh()
		{
			_gridView.RefreshData();
			base.Refresh();
		}

		public void CloseEditor()
		{
			_gridView.PostEditor();
			_gridView.CloseEditor();
		}

		public ResourceItem GetFocusedResourceItem()
		{
			return _gridView.GetFocusedRow() as ResourceItem;
		}

		public string GetFocusedResourceName()
		{
			ResourceItem item = GetFocusedResourceItem();
			return item == null ? null : item.ResourceName;
		}

		/// <summary>The locale of the focused text column ("nn-nn" = invariant), else the last one focused; null without a focused row.</summary>
		public string GetFocusedLocale()
		{
			if (GetFocusedResourceItem() == null)
				return null;
			string locale = LocaleOf(_gridView.FocusedColumn);
			if (locale != null)
				_lastLocale = locale;
			if (_lastLocale == null || (_lastLocale != ResourceItem.InvariantLocaleName && !_activeLocales.Contains(_lastLocale)))
				_lastLocale = _activeLocales.FirstOrDefault() ?? ResourceItem.InvariantLocaleName;
			return _lastLocale;
		}

		/// <summary>
		/// Focuses the first row (after the focused one when continuing) whose name, texts or notes hold the text;
		/// with selectAll every such row is selected and the first is focused.
		/// </summary>
		public void FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive)
		{
			CloseEditor();
			StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			Func<string, bool> matches = s => s != null && (exactMatch ? string.Equals(s, text, comparison) : s.IndexOf(text, comparison) >= 0);
			int start = continueFind && !selectAll ? _gridView.FocusedRowHandle + 1 : 0;
			List<int> found = new List<int>();
			for (int row = Math.Max(start, 0); row < _gridView.DataRowCount && (selectAll || found.Count == 0); row++)
			{
				ResourceItem item = (ResourceItem)_gridView.GetRow(row);
				if (matches(item.Name) || matches(item.Notes) || item.LocaleItems.Any(li => matches(li.Text)))
					found.Add(row);
			}
			if (found.Count == 0)
				return;
			_gridView.ClearSelection();
			_gridView.FocusedRowHandle = found[0];
			found.ForEach(_gridView.SelectRow);
		}

		public void IncreaseFontSize()
		{
			_gridControl.Font = new Font(_gridControl.Font.FontFamily, _gridControl.Font.Size + 1);
		}

		public void DecreaseFontSize()
		{
			if (_gridControl.Font.Size > 6)
				_gridControl.Font = new Font(_gridControl.Font.FontFamily, _gridControl.Font.Size - 1);
		}

		public void SaveLayoutToStream(Stream stream)
		{
			_gridView.SaveLayoutToStream(stream);
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			_gridView.RestoreLayoutFromStream(stream);
		}

		/// <summary>The row colour: translation status or worst quality status of the locales in the status scope.</summary>
		internal Color GetStatusColor(ResourceItem item)
		{
			List<string> locales = _statusScope == "" ? _activeLocales : new List<string> { _statusScope };
			if (StatusBackcolor == StatusBackcolor.TranslationStatus)
			{
				switch (item.GetTranslationStatus(locales))
				{
					case TranslationStatus.ToBeTranslated: return Color.MistyRose;
					case TranslationStatus.PartiallyTranslated: return Color.LightYellow;
					case TranslationStatus.Translated: return Color.Honeydew;
					case TranslationStatus.Changed: return Color.Moccasin;
					default: return Color.Gainsboro;
				}
			}
			if (StatusBackcolor == StatusBackcolor.QualityStatus)
			{
				List<QualityStatus> states = locales.Select(l => item.GetLocaleItem(l)).Where(li => li != null && li.QualityStatus != QualityStatus.NotApplicable)
					.Select(li => li.QualityStatus).ToList();
				if (states.Contains(QualityStatus.Error) || states.Contains(QualityStatus.ErrorVerifier))
					return Color.LightCoral;
				if (states.Contains(QualityStatus.Warning))
					return Color.Moccasin;
				if (states.Contains(QualityStatus.ToReview))
					return Color.LightYellow;
				if (states.Contains(QualityStatus.AutoTranslated))
					return Color.LightCyan;
				if (states.Count > 0 && states.Count == locales.Count && states.All(s => s == QualityStatus.Approved))
					return Color.Honeydew;
			}
			return Color.Empty;
		}
		#endregion

		#region private
		private static string LocaleOf(GridColumn column)
		{
			return column != null && column.UnboundType == UnboundColumnType.String && column.FieldName != StatusField ? column.FieldName : null;
		}

		private void BuildColumns()
		{
			Dictionary<string, int> widths = _gridView.Columns.ToDictionary(c => c.FieldName, c => c.Width);
			_gridView.Columns.Clear();
			int index = 0;
			Func<string, string, bool, UnboundColumnType, GridColumn> add = (field, caption, editable, type) =>
			{
				GridColumn column = new GridColumn { FieldName = field, Caption = caption, UnboundType = type, VisibleIndex = index++ };
				column.OptionsColumn.AllowEdit = editable;
				int width;
				if (widths.TryGetValue(field, out width))
					column.Width = width;
				if (type == UnboundColumnType.Boolean || field == DoNotTranslateField)
					column.ColumnEdit = new RepositoryItemCheckEdit();
				_gridView.Columns.Add(column);
				return column;
			};
			if (_showFilenameColumn)
				add(FileField, "File", false, UnboundColumnType.Bound);
			add(NameField, "Name", false, UnboundColumnType.Bound);
			add(ResourceItem.InvariantLocaleName, Properties.Resources.txt_InvariantLocale, _allowEditingInvariant, UnboundColumnType.String);
			foreach (string locale in _activeLocales)
				add(locale, locale, true, UnboundColumnType.String);
			add(StatusField, "Status", false, UnboundColumnType.String);
			add(NotesField, "Notes", _allowEditComment, UnboundColumnType.Bound);
			if (_allowDoNotTranslate)
				add(DoNotTranslateField, "Do not translate", true, UnboundColumnType.Bound);
			if (_allowExcluded)
				add(ExcludedField, "Excluded", true, UnboundColumnType.Boolean);
			_gridControl.RefreshDataSource();
		}

		private void _gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			ResourceItem item = (ResourceItem)e.Row;
			if (e.Column.FieldName == StatusField)
			{
				List<string> locales = _statusScope == "" ? _activeLocales : new List<string> { _statusScope };
				e.Value = Properties.Resources.ResourceManager.GetString("TranslationStatus_" + item.GetTranslationStatus(locales));
			}
			else if (e.Column.FieldName == ExcludedField)
			{
				if (e.IsGetData)
					e.Value = false;
				else if (true.Equals(e.Value) && XtraMessageBox.Show(Properties.Resources.txt_ConfirmExclude, Properties.Resources.txt_Warning,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					ItemExcluded?.Invoke(this, new ResourceItemEventArgs(item));
			}
			else if (e.IsGetData)
			{
				LocaleItem li = item.GetLocaleItem(e.Column.FieldName);
				e.Value = li == null ? null : li.Text;
			}
			else
				SetLocaleText(item, e.Column.FieldName, e.Value as string ?? "");
		}

		/// <summary>An edit of a text cell: refused for an approved text unless editing approved texts is allowed.</summary>
		internal void SetLocaleText(ResourceItem item, string locale, string text)
		{
			LocaleItem li = item.GetLocaleItem(locale);
			if (li != null && li.QualityStatus == QualityStatus.Approved && !AllowEditApproved)
				return;
			if ((li == null ? "" : li.Text ?? "") == text)
				return;
			item.SetLocaleText(locale, text, true);
			LocaleDataChanged?.Invoke(this, new LocaleDataChangedEventArgs(item, locale, text));
			DataChanged?.Invoke(this, EventArgs.Empty);
		}

		private void _gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			ResourceItem item = _gridView.GetRow(e.RowHandle) as ResourceItem;
			if (item == null)
				return;
			e.Appearance.BackColor = GetStatusColor(item);
			string locale = LocaleOf(e.Column);
			if (SpellCheckingEnabled && locale != null)
			{
				LocaleItem li = item.GetLocaleItem(locale);
				string dictionaryLocale = locale == ResourceItem.InvariantLocaleName ? SolutionManager.Instance.ActiveSolution?.InvariantLocale : locale;
				if (li != null && DictionaryManager.Instance.FindMisspelledWords(li.Text, dictionaryLocale).Count > 0)
					e.Appearance.ForeColor = Color.Red;
			}
		}

		private void FireFocusedLocaleItemChanged()
		{
			string locale = GetFocusedLocale();
			if (locale != null)
				FocusedLocaleItemChanged?.Invoke(this, new FocusedLocaleItemChangedEventArgs(GetFocusedResourceItem(), locale));
		}

		private void CopyToAllLocales()
		{
			ResourceItem item = GetFocusedResourceItem();
			string locale = GetFocusedLocale();
			LocaleItem source = item == null ? null : item.GetLocaleItem(locale);
			if (source == null)
				return;
			foreach (string target in _activeLocales.Where(l => l != locale))
				SetLocaleText(item, target, source.Text ?? "");
			Refresh();
		}

		/// <summary>A translation of an ICU message is edited in the ICU message editor, which keeps the message's structure.</summary>
		private void EditIcuMessage()
		{
			ResourceItem item = GetFocusedResourceItem();
			string locale = LocaleOf(_gridView.FocusedColumn);
			LocaleItem invariant = item == null ? null : item.GetLocaleItem(ResourceItem.InvariantLocaleName);
			if (locale == null || locale == ResourceItem.InvariantLocaleName || invariant == null || !IcuTool.ContainsUntranslatableParts(invariant.Text))
				return;
			CloseEditor();
			LocaleItem li = item.GetLocaleItem(locale);
			using (IcuMessageEditor editor = new IcuMessageEditor(invariant.Text, li == null ? null : li.Text, locale))
			{
				if (editor.ShowDialog(this) == DialogResult.OK)
				{
					SetLocaleText(item, locale, editor.Result);
					Refresh();
				}
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter moves to the next row only when the setting asks for it
			if (keyData == Keys.Enter && !Properties.Settings.Default.NextRowOnEnter)
			{
				CloseEditor();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
	}
}
