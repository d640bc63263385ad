using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.Outsourcing
{
    /// <summary>
    /// Shows the notes of a translation package's job to the translator, read-only.
    /// </summary>
    public class ViewTranslationJobNotesDlg : XtraForm
    {
        readonly MemoEdit _notesEdit = new MemoEdit { ReadOnly = true, Bounds = new Rectangle(12, 12, 396, 220) };

        public ViewTranslationJobNotesDlg()
        {
            Text = "Translation job notes";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 276);
            var closeButton = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(333, 242, 75, 24) };
            _notesEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelButton = closeButton;
            Controls.AddRange(new Control[] { _notesEdit, closeButton });
        }

        public string Notes
        {
            set { _notesEdit.Text = value; }
        }
    }
}
