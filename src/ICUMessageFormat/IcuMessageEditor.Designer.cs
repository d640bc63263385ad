namespace Babylon.ICUMessageFormat
{
    partial class IcuMessageEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IcuMessageEditor));
            this.richTextBoxTarget = new System.Windows.Forms.RichTextBox();
            this.richTextBoxSource = new System.Windows.Forms.RichTextBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLocale = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonToggleLock = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // richTextBoxTarget
            // 
            this.richTextBoxTarget.ForeColor = System.Drawing.Color.Gray;
            this.richTextBoxTarget.Location = new System.Drawing.Point(12, 302);
            this.richTextBoxTarget.Name = "richTextBoxTarget";
            this.richTextBoxTarget.Size = new System.Drawing.Size(681, 231);
            this.richTextBoxTarget.TabIndex = 16;
            this.richTextBoxTarget.Text = "";
            this.richTextBoxTarget.TextChanged += new System.EventHandler(this.richTextBoxTarget_TextChanged);
            this.richTextBoxTarget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxTarget_KeyDown);
            // 
            // richTextBoxSource
            // 
            this.richTextBoxSource.Location = new System.Drawing.Point(12, 42);
            this.richTextBoxSource.Name = "richTextBoxSource";
            this.richTextBoxSource.ReadOnly = true;
            this.richTextBoxSource.Size = new System.Drawing.Size(681, 231);
            this.richTextBoxSource.TabIndex = 17;
            this.richTextBoxSource.Text = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(44, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Invariant";
            // 
            // labelControlLocale
            // 
            this.labelControlLocale.Location = new System.Drawing.Point(12, 283);
            this.labelControlLocale.Name = "labelControlLocale";
            this.labelControlLocale.Size = new System.Drawing.Size(30, 13);
            this.labelControlLocale.TabIndex = 19;
            this.labelControlLocale.Text = "Locale";
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Location = new System.Drawing.Point(618, 545);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 20;
            this.simpleButtonOk.Text = "OK";
            // 
            // simpleButtonToggleLock
            // 
            this.simpleButtonToggleLock.ImageOptions.ImageIndex = 0;
            this.simpleButtonToggleLock.ImageOptions.ImageList = this.imageList1;
            this.simpleButtonToggleLock.Location = new System.Drawing.Point(12, 540);
            this.simpleButtonToggleLock.Name = "simpleButtonToggleLock";
            this.simpleButtonToggleLock.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonToggleLock.TabIndex = 21;
            this.simpleButtonToggleLock.Text = "simpleButton1";
            this.simpleButtonToggleLock.ToolTip = "Unsafe mode! allows to edit the ICU expression.";
            this.simpleButtonToggleLock.Click += new System.EventHandler(this.simpleButtonToggleLock_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.ImageOptions.Image = global::Babylon.Properties.Resources.undo1;
            this.simpleButtonReset.Location = new System.Drawing.Point(41, 540);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonReset.TabIndex = 22;
            this.simpleButtonReset.Text = "simpleButton2";
            this.simpleButtonReset.ToolTip = "Reset the ICU expression to the value of the invariant locale item.";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            // 
            // IcuMessageEditor
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 580);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonToggleLock);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.labelControlLocale);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.richTextBoxSource);
            this.Controls.Add(this.richTextBoxTarget);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IcuMessageEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ICU Message Editor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox richTextBoxTarget;
        private System.Windows.Forms.RichTextBox richTextBoxSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlLocale;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonToggleLock;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private System.Windows.Forms.ImageList imageList1;
    }
}
