/*
 * Extends the DevExpress wait form so the caption and description also appear in its own labels,
 * and adds a percentage progress bar driven through ProcessCommand. Callers first send
 * SetProgressBar with an int total, which makes the bar visible with range 0 to total. Each later
 * Progress command then adds one step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace Babylon.Common_UI
{
    public class WaitForm1 : WaitForm
    {
        private IContainer components;

        private ProgressPanel progressPanel1;

        private LabelControl captionLabel;

        private LabelControl descriptionLabel;

        private ProgressBarControl progressBarControl;

        public enum WaitFormCommand
        {
            SetProgressBar,
            Progress
        }

        public WaitForm1()
        {
            InitializeComponent();
            progressPanel1.AutoHeight = true;
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            captionLabel.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            descriptionLabel.Text = description;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            WaitFormCommand waitFormCommand = (WaitFormCommand)cmd;
            switch (waitFormCommand)
            {
            case WaitFormCommand.SetProgressBar:
                // arg must be a boxed int here, or the unboxing cast throws InvalidCastException.
                SetupProgressBar((int)arg);
                break;
            case WaitFormCommand.Progress:
                Progress();
                break;
            }
        }

        private void SetupProgressBar(int max)
        {
            progressBarControl.Visible = true;
            progressBarControl.Properties.Step = 1;
            progressBarControl.Properties.PercentView = true;
            // With Minimum 0 and Step 1 the bar counts whole commands: for max 4, each Progress
            // adds 25%.
            progressBarControl.Properties.Maximum = max;
            progressBarControl.Properties.Minimum = 0;
        }

        private void Progress()
        {
            // PerformStep adds Step (1) to the current value, which stops at Maximum.
            progressBarControl.PerformStep();
        }

        private void progressPanel1_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            captionLabel = new DevExpress.XtraEditors.LabelControl();
            descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            progressBarControl.Properties.BeginInit();
            base.SuspendLayout();
            progressPanel1.Appearance.BackColor = Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.AppearanceCaption.Font = new Font("Microsoft Sans Serif", 12f);
            progressPanel1.AppearanceCaption.Options.UseFont = true;
            progressPanel1.AppearanceDescription.Font = new Font("Microsoft Sans Serif", 8.25f);
            progressPanel1.AppearanceDescription.Options.UseFont = true;
            progressPanel1.BarAnimationElementThickness = 2;
            progressPanel1.Caption = "";
            progressPanel1.Description = "";
            progressPanel1.ImageHorzOffset = 20;
            progressPanel1.Location = new Point(-2, 16);
            progressPanel1.Margin = new Padding(0, 3, 0, 3);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new Size(85, 60);
            progressPanel1.TabIndex = 1;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Click += progressPanel1_Click;
            captionLabel.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            captionLabel.Appearance.Options.UseFont = true;
            captionLabel.Location = new Point(86, 12);
            captionLabel.Name = "captionLabel";
            captionLabel.Size = new Size(94, 19);
            captionLabel.TabIndex = 2;
            captionLabel.Text = "labelControl1";
            descriptionLabel.Location = new Point(86, 37);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new Size(63, 13);
            descriptionLabel.TabIndex = 3;
            descriptionLabel.Text = "labelControl2";
            progressBarControl.Location = new Point(86, 56);
            progressBarControl.Margin = new Padding(3, 3, 15, 15);
            progressBarControl.Name = "progressBarControl";
            progressBarControl.Size = new Size(243, 11);
            progressBarControl.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSize = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.ClientSize = new Size(346, 86);
            base.Controls.Add(progressBarControl);
            base.Controls.Add(descriptionLabel);
            base.Controls.Add(captionLabel);
            base.Controls.Add(progressPanel1);
            DoubleBuffered = true;
            base.Name = "WaitForm1";
            base.StartPosition = FormStartPosition.Manual;
            Text = "Form1";
            progressBarControl.Properties.EndInit();
            base.ResumeLayout(performLayout: false);
            PerformLayout();
        }
    }
}
