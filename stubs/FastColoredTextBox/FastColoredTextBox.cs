// Stand-in for the FastColoredTextBox control (written for Babylon, not the vendor's code): a read-only
// code viewer on a RichTextBox with only the members StringExtraction/StringExtractorDlg.cs calls.
// Selection offsets are offsets into the file's text as read (as a parser reports them, "\r\n" = 2
// characters); they are mapped to the RichTextBox's text, where line ends are one "\n" and tabs are
// expanded to TabLength columns.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum Language { CSharp, VB }

    public class Range
    {
        public Range(FastColoredTextBox tb, int start, int length) { TextBox = tb; Start = start; Length = length; }
        public FastColoredTextBox TextBox { get; }
        public int Start { get; }
        public int Length { get; }
        public string Text => TextBox.SourceText.Substring(Math.Min(Start, TextBox.SourceText.Length), Math.Max(0, Math.Min(Length, TextBox.SourceText.Length - Start)));
    }

    public class FastColoredTextBox : RichTextBox
    {
        int[] map = { 0 };   // map[i] = offset in the shown text of character i of the source text
        int selStart, selLength;

        public FastColoredTextBox()
        {
            HideSelection = false;
            WordWrap = false;
            DetectUrls = false;
            BackColor = SystemColors.Window;
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
        }

        public Language Language { get; set; } = Language.CSharp;
        public int TabLength { get; set; } = 4;
        public new Color SelectionColor { get; set; } = Color.Blue;
        internal string SourceText { get; private set; } = "";

        public void OpenFile(string fileName)
        {
            SourceText = File.ReadAllText(fileName);
            var sb = new StringBuilder(SourceText.Length);
            map = new int[SourceText.Length + 1];
            int col = 0, tab = Math.Max(1, TabLength);
            for (int i = 0; i < SourceText.Length; i++)
            {
                map[i] = sb.Length;
                char ch = SourceText[i];
                if (ch == '\r' && i + 1 < SourceText.Length && SourceText[i + 1] == '\n') continue;
                if (ch == '\r' || ch == '\n') { sb.Append('\n'); col = 0; }
                else if (ch == '\t') { int n = tab - col % tab; sb.Append(' ', n); col += n; }
                else { sb.Append(ch); col++; }
            }
            map[SourceText.Length] = sb.Length;
            base.Text = sb.ToString();
            SelectAll();
            base.SelectionColor = ForeColor;
            SetSelection(0, 0);
        }

        public new void Clear()
        {
            base.Clear();
            SourceText = "";
            map = new[] { 0 };
            selStart = selLength = 0;
        }

        public new int SelectionStart { get => selStart; set => SetSelection(value, selLength); }
        public new int SelectionLength { get => selLength; set => SetSelection(selStart, value); }
        public Range Selection => new Range(this, selStart, selLength);

        void SetSelection(int start, int length)
        {
            selStart = Math.Max(0, Math.Min(start, SourceText.Length));
            selLength = Math.Max(0, Math.Min(length, SourceText.Length - selStart));
            Select(map[selStart], map[selStart + selLength] - map[selStart]);
        }

        public void DoRangeVisible(Range range, bool tryToCentre)
        {
            SetSelection(range.Start, range.Length);
            int start = base.SelectionStart, length = base.SelectionLength;
            base.SelectionColor = SelectionColor;
            int line = GetLineFromCharIndex(start), visible = Math.Max(1, ClientSize.Height / Math.Max(1, Font.Height));
            Select(TextLength, 0);
            ScrollToCaret();
            Select(GetFirstCharIndexFromLine(Math.Max(0, tryToCentre ? line - visible / 2 : line)), 0);
            ScrollToCaret();
            Select(start, length);
        }
    }
}
