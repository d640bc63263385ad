// Stand-in for DevExpress.XtraWizard (WizardControl and its pages) and DevExpress.XtraWaitForm (WaitForm, ProgressPanel),
// built on plain Windows Forms, written for this program. The wizard shows one page at a time with Back / Next / Finish /
// Cancel buttons; SelectedPageChanging can cancel a move; Finish ends the form with DialogResult.OK, Cancel (unless
// CancelClick cancels it) with DialogResult.Cancel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class BaseWizardPage : Panel
    {
        public string DescriptionText { get; set; }
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
    }
    public class WizardPage : BaseWizardPage { }
    public class WelcomeWizardPage : BaseWizardPage { }
    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardControl : UserControl, ISupportInitialize
    {
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(8, 4, 8, 4), Font = new Font(SystemFonts.DefaultFont.FontFamily, 11, FontStyle.Bold) };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, cancel = new Button { Text = "Cancel" };
        BaseWizardPage selected;

        public WizardControl()
        {
            buttons.Controls.AddRange(new Control[] { cancel, next, back });
            Controls.Add(header);
            Controls.Add(buttons);
            back.Click += (s, e) => Go(-1);
            next.Click += (s, e) => { if (IsLast) Finish(); else Go(1); };
            cancel.Click += (s, e) => Cancel();
            Pages.CollectionChanged += (s, e) => { if (selected == null || !Pages.Contains(selected)) SelectedPage = Pages.FirstOrDefault(); else ShowSelected(); };
        }

        public DxCollection<BaseWizardPage> Pages { get; } = new DxCollection<BaseWizardPage>();
        public Image Image { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event CancelEventHandler CancelClick;

        public BaseWizardPage SelectedPage
        {
            get => selected;
            set { selected = value; ShowSelected(); }
        }

        bool IsLast => Pages.IndexOf(selected) == Pages.Count - 1;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page)
            {
                page.Dock = DockStyle.Fill;
                Controls.SetChildIndex(page, 0);
                page.Visible = page == selected;
            }
        }

        void ShowSelected()
        {
            foreach (var page in Pages) page.Visible = page == selected;
            int index = Pages.IndexOf(selected);
            header.Text = selected == null ? "" : selected.Text + (string.IsNullOrEmpty(selected.DescriptionText) ? "" : Environment.NewLine + selected.DescriptionText);
            back.Enabled = index > 0 && selected.AllowBack;
            next.Enabled = selected != null && selected.AllowNext;
            next.Text = IsLast ? "Finish" : "Next >";
        }

        void Go(int delta)
        {
            int index = Pages.IndexOf(selected) + delta;
            if (index < 0 || index >= Pages.Count) return;
            var args = new WizardPageChangingEventArgs(selected, Pages[index], delta > 0 ? Direction.Forward : Direction.Backward);
            SelectedPageChanging?.Invoke(this, args);
            if (!args.Cancel) SelectedPage = args.Page;
        }

        void Finish()
        {
            var form = FindForm();
            if (form == null) return;
            if (form.Modal) form.DialogResult = DialogResult.OK;
            else { form.DialogResult = DialogResult.OK; form.Close(); }
        }

        void Cancel()
        {
            var args = new CancelEventArgs();
            CancelClick?.Invoke(this, args);
            var form = FindForm();
            if (args.Cancel || form == null || form.IsDisposed || !form.Visible) return;
            form.DialogResult = DialogResult.Cancel;
            if (!form.Modal) form.Close();
        }

        public void BeginInit() { }
        public void EndInit() => ShowSelected();
    }
}

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraForm
    {
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    // A busy indicator: caption and description lines beside a marquee bar.
    public class ProgressPanel : UserControl
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 18, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        readonly Label description = new Label { Dock = DockStyle.Top, Height = 16 };
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top, Height = 12, Style = ProgressBarStyle.Marquee };

        public ProgressPanel()
        {
            Controls.Add(bar);
            Controls.Add(description);
            Controls.Add(caption);
        }

        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
        public bool ShowCaption { get => caption.Visible; set => caption.Visible = value; }
        public bool ShowDescription { get => description.Visible; set => description.Visible = value; }
        public bool AutoHeight { get; set; }
        public bool ShowToolTips { get; set; }
        public int BarAnimationElementThickness { get; set; }
        public int ImageHorzOffset { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
    }
}
