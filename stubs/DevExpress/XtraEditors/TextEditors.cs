// Stand-in for the DevExpress text editors (TextEdit, ButtonEdit, MemoEdit), built on plain Windows Forms
// (TextBox, with real buttons inside for ButtonEdit), written for this program.
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox, IDxEdit
    {
        ErrorProvider error;
        protected readonly RepositoryItemTextEdit props;

        public TextEdit()
        {
            props = CreateProperties();
            props.OwnerEdit = this;
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => props;
        public SuperToolTip SuperTip { get; set; }
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }
        public event EventHandler EditValueChanged;

        public string ErrorText
        {
            get => error?.GetError(this) ?? "";
            set => (error ??= new ErrorProvider()).SetError(this, value ?? "");
        }
        public ErrorIconAlignment ErrorIconAlignment
        {
            get => error?.GetIconAlignment(this) ?? ErrorIconAlignment.MiddleRight;
            set => (error ??= new ErrorProvider()).SetIconAlignment(this, value);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (error != null) error.SetError(this, "");  // an edit clears the validation error
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
            props.RaiseEditValueChanged(this);
        }

        public virtual void ApplyProperties()
        {
            var style = (props as RepositoryItemButtonEdit)?.TextEditStyle ?? TextEditStyles.Standard;
            ReadOnly = props.ReadOnly || style != TextEditStyles.Standard;
            if (style != TextEditStyles.Standard) BackColor = SystemColors.Window;
            PasswordChar = props.PasswordChar;
            MaxLength = props.MaxLength > 0 ? props.MaxLength : 32767;
        }

        protected override void Dispose(bool disposing) { if (disposing) error?.Dispose(); base.Dispose(disposing); }
    }

    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)props;
        public event ButtonPressedEventHandler ButtonClick;

        public override void ApplyProperties()
        {
            base.ApplyProperties();
            foreach (Control c in Controls.OfType<Button>().ToArray()) { Controls.Remove(c); c.Dispose(); }
            foreach (var b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var eb = b;
                var button = new Button
                {
                    Text = b.DisplayText, Image = b.Image, Enabled = b.Enabled, Cursor = Cursors.Default,
                    Width = b.Width > 0 ? b.Width : 24, Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right,
                    FlatStyle = FlatStyle.System, TabStop = false,
                };
                button.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(eb));
                Controls.Add(button);
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)props;

        public override void ApplyProperties()
        {
            base.ApplyProperties();
            ScrollBars = Properties.ScrollBars;
            AcceptsReturn = Properties.AcceptsReturn;
        }
    }
}
