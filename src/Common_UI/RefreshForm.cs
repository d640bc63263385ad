/*
 * A borderless splash window that stays on top, opens centred on the screen and has no taskbar
 * entry. It shows a picture and the fixed text "Refreshing view..." on a white panel that fills
 * the form. It has no logic beyond building these controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Babylon.Common_UI
{
    public class RefreshForm : Form
    {
        private IContainer components;

        private PictureEdit pictureEdit1;

        private LabelControl labelControl1;

        private PanelControl panelControl1;

        public RefreshForm()
        {
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Babylon.Common_UI.RefreshForm));
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            pictureEdit1.Properties.BeginInit();
            panelControl1.BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
            pictureEdit1.Location = new System.Drawing.Point(12, 12);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit1.Size = new System.Drawing.Size(52, 34);
            pictureEdit1.TabIndex = 0;
            labelControl1.Appearance.BackColor = System.Drawing.Color.White;
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelControl1.Location = new System.Drawing.Point(66, 22);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(103, 16);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Refreshing view...";
            panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            panelControl1.Controls.Add(pictureEdit1);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl1.LookAndFeel.UseWindowsXPTheme = true;
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(208, 63);
            panelControl1.TabIndex = 2;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(208, 63);
            Controls.Add(panelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "RefreshForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "RefreshForm";
            TopMost = true;
            pictureEdit1.Properties.EndInit();
            panelControl1.EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
