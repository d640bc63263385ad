// Stand-in for DevExpress.XtraGrid GridControl, BaseView and GridView, built on plain Windows Forms, written for this
// program. GridControl hosts a DataGridView in virtual mode; its GridView reads the rows from the DataSource list
// (any IList or IListSource, e.g. a List<T> or BindingSource), bound columns by FieldName and unbound ones through
// CustomUnboundColumnData. A row handle is the displayed row; GetDataSourceRowIndex maps it to the list index (they
// differ once the rows are sorted by SortInfo or a header click). Layout save/restore keeps column widths and order (XML).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, AutoGenerateColumns = false, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window,
        };
        object dataSource;
        BaseView mainView;
        ToolTipController toolTipController;

        public GridControl() { Controls.Add(Grid); }

        // A list that reports its changes (BindingSource, BindingList) shows them at once
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                if (value is IBindingList list) list.ListChanged += OnListChanged;
                RefreshDataSource();
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs e) => RefreshDataSource();
        public DxCollection<BaseView> ViewCollection { get; } = new DxCollection<BaseView>();
        public IList<BaseView> Views => ViewCollection;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BaseView DefaultView => mainView;

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; }
        }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set { toolTipController = value; value?.Attach(Grid); }
        }

        public void RefreshDataSource() => (mainView as GridView)?.Reload();

        // Mono's DataGridView keeps its cell font and row height when its font changes (View > Font size)
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Grid.DefaultCellStyle.Font = Font;
            Grid.RowTemplate.Height = Font.Height + 9;
            RefreshDataSource();
        }
        public BaseView GetViewAt(Point point) => mainView;
        public void ExportToCsv(string filePath) => (mainView as GridView)?.ExportToCsv(filePath);
        public void BeginInit() { }
        public void EndInit() => RefreshDataSource();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        public string Name { get; set; }
        public event EventHandler DoubleClick;
        protected void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                // only the main view shows the grid's rows; another view of the collection is not attached to it
                if (value != null) { if (value.MainView == null) value.MainView = this; if (value.MainView == this) Attach(value); }
            }
        }

        protected virtual void Attach(GridControl control) { }
        public abstract int DataRowCount { get; }
        public virtual object DataSource => gridControl?.DataSource;
        public abstract void SaveLayoutToStream(Stream stream);
        public abstract void RestoreLayoutFromStream(Stream stream);
        public void BeginInit() { }
        public void EndInit() => gridControl?.RefreshDataSource();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; public bool AllowIncrementalSearch { get; set; } public bool ReadOnly { get; set; } }
    public class GridOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool AllowSort { get; set; } = true; }
    public class GridOptionsFilter { public bool UseNewCustomFilterDialog { get; set; } }
    public class GridOptionsHint { public bool ShowCellHints { get; set; } = true; }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }
    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class GridView : BaseView
    {
        DataGridView grid;
        IList list = new object[0];
        int[] order = new int[0];
        int focusedRow = GridControl.InvalidRowHandle;
        GridColumn sortColumn;
        ColumnSortOrder sortOrder;
        bool reloading;
        DateTime clickTime;

        public GridView()
        {
            SortInfo.CollectionChanged += (s, e) => { var first = SortInfo.FirstOrDefault(); sortColumn = first?.Column; sortOrder = first?.SortOrder ?? ColumnSortOrder.None; };
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public DxCollection<GridColumnSortInfo> SortInfo { get; } = new DxCollection<GridColumnSortInfo>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int ColumnPanelRowHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellStyleEventHandler RowCellStyle;

        public override int DataRowCount => order.Length;

        protected override void Attach(GridControl control)
        {
            grid = control.Grid;
            grid.CellValueNeeded += (s, e) => e.Value = GetCellValue(e.RowIndex, ColumnAt(e.ColumnIndex));
            grid.CellValuePushed += (s, e) => SetCellValue(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value);
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) ColumnAt(grid.CurrentCell.ColumnIndex)?.ColumnEdit?.RaiseEditValueChanged(grid); };
            grid.CellContentClick += CheckBoxClick;
            grid.CurrentCellChanged += (s, e) => { if (!reloading) NotifyFocus(); };
            grid.SelectionChanged += (s, e) => { if (!reloading) NotifySelection(); };
            grid.CellFormatting += CellFormatting;
            grid.CellPainting += CellPainting;
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
            // under Mono the first click of a double-click on the current cell opens its editor, which gets the second click
            grid.MouseDown += (s, e) => clickTime = e.Clicks == 1 ? DateTime.Now : DateTime.MinValue;
            grid.EditingControlShowing += (s, e) => { e.Control.MouseDown -= EditorMouseDown; e.Control.MouseDown += EditorMouseDown; };
            grid.ColumnHeaderMouseClick += (s, e) => { if (OptionsCustomization.AllowSort) SortBy(ColumnAt(e.ColumnIndex)); };
            grid.ColumnWidthChanged += (s, e) => { var c = ColumnAt(e.Column.Index); if (c != null) c.Width = e.Column.Width; };
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.CurrentCellChanged += (s, e) => { if (!reloading) NotifyColumnFocus(); };
        }

        GridColumn ColumnAt(int index) => grid != null && index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;
        bool IsValid(int rowHandle) => rowHandle >= 0 && rowHandle < order.Length;

        // Re-reads the data source, rebuilds the displayed columns and applies the options; keeps the focused row.
        internal void Reload()
        {
            if (grid == null) return;
            reloading = true;
            int selected = grid.SelectedRows.Count;
            var source = DataSource;
            list = source as IList ?? (source as IListSource)?.GetList() ?? new object[0];
            order = Enumerable.Range(0, list.Count).ToArray();
            if (sortColumn != null && sortOrder != ColumnSortOrder.None)
            {
                var keys = order.Select(i => GetValue(i, sortColumn)).ToArray();
                Array.Sort(keys, order, Comparer<object>.Create(CompareValues));
                if (sortOrder == ColumnSortOrder.Descending) Array.Reverse(order);
            }
            BuildColumns();
            grid.RowCount = 0;
            grid.RowCount = order.Length;
            if (IsValid(focusedRow) && grid.Columns.Count > 0) grid.CurrentCell = grid[0, focusedRow];
            grid.Invalidate();
            reloading = false;
            NotifyFocus();
            // the rows selected with the focused one, or dropped with the old rows, are a selection change
            if (grid.SelectedRows.Count != selected) NotifySelection();
        }

        void NotifySelection() => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, FocusedRowHandle));

        void BuildColumns()
        {
            var shown = Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
            for (int i = 0; i < Columns.Count; i++) Columns[i].AbsoluteIndex = i;
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
            grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow ? Appearance.EvenRow.BackColor : Color.Empty;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.ShowCellToolTips = OptionsHint.ShowCellHints;
            if (grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Tag).SequenceEqual(shown)) return;
            grid.Columns.Clear();
            foreach (var c in shown)
            {
                DataGridViewColumn column =
                    c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() :
                    c.ColumnEdit is RepositoryItemPictureEdit ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } :
                    (DataGridViewColumn)new DataGridViewTextBoxColumn();
                column.Tag = c;
                column.HeaderText = c.OptionsColumn.ShowCaption ? c.Header : "";
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
                column.ReadOnly = column is DataGridViewCheckBoxColumn || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                column.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (c.Width > 0) column.Width = c.Width;
                if (c.ColumnEdit is RepositoryItemMemoEdit || c.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap) column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                grid.Columns.Add(column);
            }
        }

        object GetValue(int listIndex, GridColumn column)
        {
            if (column == null || listIndex < 0 || listIndex >= list.Count) return null;
            var row = list[listIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var args = new CustomColumnDataEventArgs(column, listIndex, row, true, null);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }
            return row == null || string.IsNullOrEmpty(column.FieldName) ? null : TypeDescriptor.GetProperties(row)[column.FieldName]?.GetValue(row);
        }

        object GetCellValue(int rowHandle, GridColumn column) => IsValid(rowHandle) ? GetValue(order[rowHandle], column) : null;

        void SetCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValid(rowHandle) || column == null) return;
            int listIndex = order[rowHandle];
            var row = list[listIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, listIndex, row, false, value));
            else
            {
                var property = TypeDescriptor.GetProperties(row)[column.FieldName];
                if (property == null || property.IsReadOnly) return;
                property.SetValue(row, value == null || property.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, property.PropertyType));
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        static int CompareValues(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        void SortBy(GridColumn column)
        {
            if (column == null) return;
            sortOrder = sortColumn == column && sortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            sortColumn = column;
            Reload();
            foreach (DataGridViewColumn c in grid.Columns)
                c.HeaderCell.SortGlyphDirection = c.Tag != column ? SortOrder.None : sortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        void CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (RowCellStyle == null || e.RowIndex < 0) return;
            var args = new RowCellStyleEventArgs(e.RowIndex, ColumnAt(e.ColumnIndex), new AppearanceObject());
            RowCellStyle(this, args);
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
            if (args.Appearance.Font != null) e.CellStyle.Font = args.Appearance.Font;
        }

        // Mono draws an "&" of a cell's text as a mnemonic prefix: such a text is drawn here as it is, where Mono draws it
        void CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || !(e.FormattedValue is string text) || text.IndexOf('&') < 0 || !(grid.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)
                || grid[e.ColumnIndex, e.RowIndex].IsInEditMode) return;
            e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
            var bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, bounds, (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }

        // Mono's check box cell neither reports its change nor edits a row that is not the current one: a click sets the value here
        void CheckBoxClick(object sender, DataGridViewCellEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (!IsValid(e.RowIndex) || !(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) || grid.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            SetCellValue(e.RowIndex, column, !true.Equals(GetCellValue(e.RowIndex, column)));
            if (IsValid(e.RowIndex)) grid.InvalidateCell(e.ColumnIndex, e.RowIndex);
            column.ColumnEdit?.RaiseEditValueChanged(grid);
        }

        void EditorMouseDown(object sender, MouseEventArgs e)
        {
            if ((DateTime.Now - clickTime).TotalMilliseconds > SystemInformation.DoubleClickTime) return;
            clickTime = DateTime.MinValue;
            OnDoubleClick(e);
        }

        void NotifyFocus()
        {
            int now = FocusedRowHandle;
            if (now == focusedRow) return;
            int previous = focusedRow;
            focusedRow = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, now));
        }

        public int FocusedRowHandle
        {
            get => grid?.CurrentCell != null && IsValid(grid.CurrentCell.RowIndex) ? grid.CurrentCell.RowIndex : GridControl.InvalidRowHandle;
            set { if (IsValid(value) && grid.Columns.Count > 0) grid.CurrentCell = grid[grid.CurrentCell?.ColumnIndex ?? 0, value]; }
        }

        public int GetDataSourceRowIndex(int rowHandle) => IsValid(rowHandle) ? order[rowHandle] : -1;
        public int GetRowHandle(int dataSourceIndex) => Array.IndexOf(order, dataSourceIndex);
        public object GetRow(int rowHandle) => IsValid(rowHandle) ? list[order[rowHandle]] : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetCellValue(rowHandle, column);
        public object GetRowCellValue(int rowHandle, string fieldName) => GetCellValue(rowHandle, Columns.ColumnByFieldName(fieldName));
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { SetCellValue(rowHandle, column, value); RefreshRow(rowHandle); }

        public int[] GetSelectedRows() => grid == null ? new int[0] : grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        public int SelectedRowsCount => grid?.SelectedRows.Count ?? 0;
        public bool IsRowSelected(int rowHandle) => IsValid(rowHandle) && grid.Rows[rowHandle].Selected;
        public void SelectRow(int rowHandle) { if (IsValid(rowHandle)) grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValid(rowHandle)) grid.Rows[rowHandle].Selected = false; }
        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i);
        }
        public void SelectAll() => grid?.SelectAll();
        public void ClearSelection() => grid?.ClearSelection();
        public void RefreshRow(int rowHandle) { if (IsValid(rowHandle)) grid.InvalidateRow(rowHandle); }
        public void RefreshData() => Reload();
        public void PostEditor() { if (grid != null && grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : hit.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column : GridHitTest.None;
            if (hit.RowIndex >= 0) info.RowHandle = hit.RowIndex;
            info.Column = ColumnAt(hit.ColumnIndex);
            return info;
        }

        // The displayed columns and rows, as comma-separated text with a header line.
        public void ExportToCsv(string filePath)
        {
            var columns = grid == null ? new List<GridColumn>() : grid.Columns.Cast<DataGridViewColumn>().Select(c => (GridColumn)c.Tag).ToList();
            var csv = new StringBuilder();
            csv.AppendLine(string.Join(",", columns.Select(c => Quote(c.Header))));
            for (int row = 0; row < order.Length; row++)
                csv.AppendLine(string.Join(",", columns.Select(c => Quote(Convert.ToString(GetCellValue(row, c))))));
            File.WriteAllText(filePath, csv.ToString(), Encoding.UTF8);
        }

        static string Quote(string s) => s != null && s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s ?? "";

        public override void SaveLayoutToStream(Stream stream) =>
            new XElement("GridLayout", Columns.Select(c => new XElement("Column", new XAttribute("Field", c.FieldName ?? c.Name ?? ""),
                new XAttribute("Width", c.Width), new XAttribute("VisibleIndex", c.VisibleIndex)))).Save(stream);

        public override void RestoreLayoutFromStream(Stream stream)
        {
            foreach (var e in XElement.Load(stream).Elements("Column"))
            {
                var column = Columns.FirstOrDefault(c => (c.FieldName ?? c.Name ?? "") == (string)e.Attribute("Field"));
                if (column == null) continue;
                column.Width = (int)e.Attribute("Width");
                column.VisibleIndex = (int)e.Attribute("VisibleIndex");
            }
            if (grid != null) { grid.Columns.Clear(); Reload(); }
        }

        // The focused cell's column (FocusedColumnChanged when it moves to another one) and closing the cell editor.
        GridColumn focusedColumn;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public GridColumn FocusedColumn
        {
            get => ColumnAt(grid?.CurrentCell?.ColumnIndex ?? -1);
            set { var c = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == value); if (c != null && IsValid(FocusedRowHandle)) grid.CurrentCell = grid[c.Index, FocusedRowHandle]; }
        }
        void NotifyColumnFocus()
        {
            var now = FocusedColumn;
            if (now == null || now == focusedColumn) return;
            var previous = focusedColumn;
            focusedColumn = now;
            FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, now));
        }
        public void CloseEditor() => grid?.EndEdit();
    }
}
