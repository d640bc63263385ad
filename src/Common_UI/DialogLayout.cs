using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon
{
    /// <summary>
    /// Lays out the small property dialogs: one field under its caption per row (a "..." button opens the row's
    /// file or folder dialog, a check box carries its caption), OK and Cancel at the bottom.
    /// </summary>
    internal static class DialogLayout
    {
        internal class Row
        {
            public string Caption;
            public Control Control;
            public CommonDialog Dialog;
        }

        public static Row Field(string caption, Control control, CommonDialog dialog = null)
        {
            return new Row { Caption = caption, Control = control, Dialog = dialog };
        }

        public static void Build(Form form, SimpleButton okButton, params Row[] rows)
        {
            const int width = 360;
            int y = 12;
            foreach (Row row in rows)
            {
                if (row.Control is CheckEdit)
                {
                    row.Control.Text = row.Caption;
                    row.Control.SetBounds(12, y, width, 20);
                    form.Controls.Add(row.Control);
                    y += 26;
                    continue;
                }

                form.Controls.Add(new LabelControl { Text = row.Caption, Location = new Point(12, y) });
                y += 18;
                int w = row.Dialog == null ? width : width - 30;
                row.Control.SetBounds(12, y, w, row.Control.Height);
                form.Controls.Add(row.Control);
                if (row.Dialog != null)
                {
                    var browseButton = new SimpleButton { Text = "...", Bounds = new Rectangle(18 + w, y - 1, 24, 22) };
                    browseButton.Click += (s, e) =>
                    {
                        if (row.Dialog.ShowDialog(form) == DialogResult.OK)
                            row.Control.Text = row.Dialog is FileDialog ? ((FileDialog)row.Dialog).FileName : ((FolderBrowserDialog)row.Dialog).SelectedPath;
                    };
                    form.Controls.Add(browseButton);
                }
                y += row.Control.Height + 10;
            }

            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(width - 63, y + 6, 75, 23) };
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Bounds = new Rectangle(width - 144, y + 6, 75, 23);
            form.Controls.AddRange(new Control[] { okButton, cancelButton });
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            form.ClientSize = new Size(width + 24, y + 41);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
