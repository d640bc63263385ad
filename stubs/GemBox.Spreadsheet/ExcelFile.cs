// Stand-in for GemBox.Spreadsheet (written for Babylon, not the vendor's code): an in-memory workbook
// with only the members ImportExport/FileExporter.cs and FileImporter.cs call. Cells are sparse;
// .xlsx (XSSF) and .xls (HSSF) are read and written through NPOI, CSV is written directly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace GemBox.Spreadsheet
{
    public enum XlsxOptions { None }
    public enum XlsOptions { None }
    public enum CsvType { CommaDelimited }

    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        public void LoadXlsx(string path, XlsxOptions options) => Load(path, s => new XSSFWorkbook(s));
        public void LoadXls(string path, XlsOptions options) => Load(path, s => new HSSFWorkbook(s));
        public void SaveXlsx(string path) => Save(path, new XSSFWorkbook());
        public void SaveXls(string path) => Save(path, new HSSFWorkbook());

        public void SaveCsv(string path, CsvType type)
        {
            var sb = new StringBuilder();
            var ws = Worksheets.Count > 0 ? Worksheets[0] : new ExcelWorksheet("Sheet1");
            for (int r = 0; r < ws.Rows.Count; r++)
            {
                for (int c = 0; c < ws.Columns.Count; c++)
                {
                    if (c > 0) sb.Append(',');
                    string s = Convert.ToString(ws.Cell(r, c).Value, System.Globalization.CultureInfo.InvariantCulture) ?? "";
                    sb.Append(s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s);
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }

        void Load(string path, Func<Stream, IWorkbook> open)
        {
            IWorkbook wb;
            using (var s = File.OpenRead(path)) wb = open(s);
            Worksheets.Clear();
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                var sheet = wb.GetSheetAt(i);
                var ws = Worksheets.Add(sheet.SheetName);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    var row = sheet.GetRow(r);
                    if (row == null) continue;
                    foreach (var cell in row.Cells)
                        ws.Cell(r, cell.ColumnIndex).Value = Read(cell, cell.CellType);
                }
            }
        }

        static object Read(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.Formula: return Read(cell, cell.CachedFormulaResultType);
                default: return null;
            }
        }

        void Save(string path, IWorkbook wb)
        {
            var styles = new Dictionary<Color, ICellStyle>();
            foreach (var ws in Worksheets)
            {
                var sheet = wb.CreateSheet(ws.Name);
                foreach (var w in ws.Widths) sheet.SetColumnWidth(w.Key, Math.Min(w.Value, 255 * 256));
                foreach (var kv in ws.Cells.OrderBy(k => k.Key.Item1).ThenBy(k => k.Key.Item2))
                {
                    object v = kv.Value.Value;
                    var color = kv.Value.font?.Color ?? Color.Empty;
                    if (v == null && color.IsEmpty) continue;
                    var cell = (sheet.GetRow(kv.Key.Item1) ?? sheet.CreateRow(kv.Key.Item1)).CreateCell(kv.Key.Item2);
                    if (v is bool b) cell.SetCellValue(b);
                    else if (v is DateTime d) cell.SetCellValue(d);
                    else if (v is double || v is int || v is float || v is decimal || v is long) cell.SetCellValue(Convert.ToDouble(v));
                    else if (v != null) cell.SetCellValue(Convert.ToString(v));
                    if (color.IsEmpty) continue;
                    if (!styles.TryGetValue(color, out var style))
                    {
                        var font = wb.CreateFont();
                        font.FontHeightInPoints = 11;
                        if (font is XSSFFont xf) xf.SetColor(new XSSFColor(color));
                        else font.Color = ((HSSFWorkbook)wb).GetCustomPalette().FindSimilarColor(color.R, color.G, color.B).Indexed;
                        style = wb.CreateCellStyle();
                        style.SetFont(font);
                        styles[color] = style;
                    }
                    cell.CellStyle = style;
                }
            }
            if (wb.NumberOfSheets == 0) wb.CreateSheet("Sheet1");
            using (var s = new FileStream(path, FileMode.Create, FileAccess.Write)) wb.Write(s);
        }
    }

    public class ExcelWorksheetCollection : List<ExcelWorksheet>
    {
        public ExcelWorksheet Add(string name)
        {
            var ws = new ExcelWorksheet(name);
            Add(ws);
            return ws;
        }
    }

    public class ExcelWorksheet
    {
        internal readonly Dictionary<Tuple<int, int>, ExcelCell> Cells = new Dictionary<Tuple<int, int>, ExcelCell>();
        internal readonly Dictionary<int, int> Widths = new Dictionary<int, int>();
        public string Name { get; set; }
        public RowColumnCollection<ExcelRow> Rows { get; }
        public RowColumnCollection<ExcelColumn> Columns { get; }

        public ExcelWorksheet(string name)
        {
            Name = name;
            Rows = new RowColumnCollection<ExcelRow>(i => new ExcelRow(this, i), () => Used(k => k.Item1));
            Columns = new RowColumnCollection<ExcelColumn>(i => new ExcelColumn(this, i), () => Used(k => k.Item2));
        }

        internal bool changed;
        int rows, cols;

        int Used(Func<Tuple<int, int>, int> pick)
        {
            if (changed)
            {
                var used = Cells.Where(c => c.Value.Value != null).Select(c => c.Key).ToList();
                rows = used.Select(k => k.Item1 + 1).DefaultIfEmpty(0).Max();
                cols = used.Select(k => k.Item2 + 1).DefaultIfEmpty(0).Max();
                changed = false;
            }
            return pick(Tuple.Create(rows, cols));
        }

        internal ExcelCell Cell(int r, int c)
        {
            var key = Tuple.Create(r, c);
            if (!Cells.TryGetValue(key, out var cell)) Cells[key] = cell = new ExcelCell(this);
            return cell;
        }
    }

    public class RowColumnCollection<T>
    {
        readonly Func<int, T> make; readonly Func<int> count;
        internal RowColumnCollection(Func<int, T> make, Func<int> count) { this.make = make; this.count = count; }
        public T this[int index] => index >= 0 ? make(index) : throw new ArgumentOutOfRangeException(nameof(index));
        public int Count => count();
    }

    public class CellRange
    {
        readonly Func<int, ExcelCell> get;
        internal CellRange(Func<int, ExcelCell> get) { this.get = get; }
        public ExcelCell this[int index] => index >= 0 ? get(index) : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class ExcelRow
    {
        internal ExcelRow(ExcelWorksheet ws, int r) { Cells = new CellRange(c => ws.Cell(r, c)); }
        public CellRange Cells { get; }
    }

    public class ExcelColumn
    {
        readonly ExcelWorksheet ws; readonly int c;
        internal ExcelColumn(ExcelWorksheet ws, int c) { this.ws = ws; this.c = c; Cells = new CellRange(r => ws.Cell(r, c)); }
        public CellRange Cells { get; }
        public int Width { get => ws.Widths.TryGetValue(c, out var w) ? w : 2048; set => ws.Widths[c] = value; }
    }

    public class ExcelCell
    {
        readonly ExcelWorksheet ws;
        object value;
        internal ExcelFont font;
        internal ExcelCell(ExcelWorksheet ws) { this.ws = ws; }
        public object Value { get => value; set { this.value = value; ws.changed = true; } }
        public CellStyle Style => new CellStyle(this);
    }

    public class CellStyle
    {
        readonly ExcelCell cell;
        internal CellStyle(ExcelCell cell) { this.cell = cell; }
        public ExcelFont Font => cell.font ?? (cell.font = new ExcelFont());
    }

    public class ExcelFont
    {
        public Color Color { get; set; } = Color.Empty;
    }
}
