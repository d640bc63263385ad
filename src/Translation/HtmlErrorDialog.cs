using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.Translation
{
    /// <summary>
    /// Shows the raw answer of a translation service that could not be read, on the UI thread.
    /// </summary>
    public static class HtmlErrorDialog
    {
        public static void ShowDialog(string caption, string html)
        {
            BaseTranslator.InvokeOnUIThread(() =>
            {
                using (var form = new XtraForm { Text = caption.Split('\n')[0], ClientSize = new Size(600, 400), StartPosition = FormStartPosition.CenterParent })
                {
                    form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = html });
                    form.ShowDialog();
                }
            });
        }
    }
}
