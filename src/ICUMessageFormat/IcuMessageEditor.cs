/*
 * Dialog for editing one locale's translation of an ICU-formatted message. The invariant source is
 * shown read-only above and the target below; RichTextICUFormatter formats both so that only
 * translatable parts are unprotected. Result starts as the target, or as the source when the
 * target is blank, and then follows the target box's text. The lock button either unprotects the
 * whole target or reapplies the formatting, and reset restores the source text.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Babylon.ICUMessageFormat
{
    public partial class IcuMessageEditor : XtraForm
    {
        private string _sourceString;
        private string _locale;
        public string Result { get; private set; }
        private bool _isLocked = true;
        private readonly Font UnlockedFont = new Font("Tahoma", 12, FontStyle.Regular);
        private readonly Font LockedFont = new Font("Tahoma", 8, FontStyle.Regular);
        private readonly Color UnlockedColor = Color.Black;
        private readonly Color LockedColor = Color.Gray;
        public IcuMessageEditor(string source, string target, string locale)
        {
            InitializeComponent();

            _sourceString = source;
            Result = target;
            // A blank target starts from the source, so the translator edits a copy of the
            // invariant message.
            if (string.IsNullOrWhiteSpace(Result))
                Result = _sourceString;
            _locale = locale;
            labelControlLocale.Text = locale;


            SetupForm();

        }

        private void SetupForm()
        {

            this.KeyDown += (sender, e) =>
             {
                 if (e.KeyCode == Keys.Escape)
                     this.DialogResult = DialogResult.Cancel;
             };

            // Setting the target box's text fires TextChanged, which reassigns Result from that
            // text.
            RichTextICUFormatter.ProcessICUMessage(richTextBoxSource, _sourceString, false);
            RichTextICUFormatter.ProcessICUMessage(richTextBoxTarget, Result, false);
        }

        private void richTextBoxTarget_TextChanged(object sender, EventArgs e)
        {
            // TrimEnd drops the trailing space that the formatter appends after formatting.
            Result = richTextBoxTarget.Text.TrimEnd();

        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            Result = _sourceString;
            _isLocked = true;
            simpleButtonToggleLock.ImageOptions.ImageIndex = 0;
            SetupForm();
        }

        private void simpleButtonToggleLock_Click(object sender, EventArgs e)
        {
            if (_isLocked)
            {
                simpleButtonToggleLock.ImageOptions.ImageIndex = 1;
                RichTextICUFormatter.Unlock(richTextBoxTarget);
            }
            else
            {
                simpleButtonToggleLock.ImageOptions.ImageIndex = 0;
                // Relocking reformats from Result, so text typed while unlocked is kept, but
                // protection is recomputed from the parts parsed out of it.
                RichTextICUFormatter.ProcessICUMessage(richTextBoxTarget, Result, false);
            }
            _isLocked = !_isLocked;


        }

        private void richTextBoxTarget_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is suppressed so that no line break can be typed into the message.
            e.Handled = e.KeyCode == Keys.Enter;
        }
    }
}
