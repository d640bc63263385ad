using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Babylon.Properties;
using System.Security;
using System.Drawing;
using System.IO;

namespace Babylon
{
	/// <summary>
	/// Dialog that shows information about the application like copyright, version, ... and also allows manipulating the license.
	/// </summary>
	public class AboutDlg : XtraForm
	{
		System.ComponentModel.IContainer components;
		private PictureEdit pictureEdit1;
		private PanelControl panelControl1;
		private LabelControl labelControl1;
		private LabelControl copyrightLabelControl;
		private LabelControl labelControl4;
		private LabelControl rightsLabelControl;
		private SimpleButton simpleButton1;
		private LabelControl salesMailLabelControl;
		private LabelControl supportLabelControl;
		private LabelControl supportMailLabelControl;
		private LabelControl salesLabelControl;
		private LabelControl licenseeLabelControl;
		private LabelControl labelControl9;
		private SimpleButton loadLicenseButton;
		private OpenFileDialog openFileDialog;
		private LabelControl expiredLabelControl;
		private LabelControl expirationDateLabelControl;

		public AboutDlg()
		{
			InitializeComponent();
		}

		private void AboutDlg_Load(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void UpdateControls()
		{
			this.loadLicenseButton.Enabled = !LicenseManager.Instance.IsTranslatorEdition();
			this.loadLicenseButton.Visible = !LicenseManager.Instance.IsDemo();
			this.expiredLabelControl.Visible = false;
			this.expirationDateLabelControl.Text = "";
			if (!LicenseManager.Instance.IsTranslatorEdition())
			{
				if (LicenseManager.Instance.HasLicense())
				{
					this.licenseeLabelControl.Text = LicenseManager.Instance.Licensee;
					this.licenseeLabelControl.ForeColor = Color.Black;
					if (LicenseManager.Instance.IsTimeLimited() && !LicenseManager.Instance.IsExpired())
					{
						this.expirationDateLabelControl.Text = LicenseManager.Instance.ExpirationDate.ToShortDateString();
						this.expiredLabelControl.Visible = true;
					}
				}
				else
				{
					this.licenseeLabelControl.Text = Resources.txt_DemoLicense;
					this.licenseeLabelControl.ForeColor = Color.Red;
				}
			}
			else
			{
				this.licenseeLabelControl.Text = Resources.txt_TranslatorLicense;
				this.licenseeLabelControl.ForeColor = Color.Green;
			}
		}

		private void loadLicenseButton_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() ==  DialogResult.OK)
			{
				string licenseContent = "";
				try
				{
					using (StreamReader reader = new StreamReader(openFileDialog.FileName))
					{
						licenseContent = reader.ReadToEnd();
					}
				}
				catch(UnauthorizedAccessException ex)
				{
					XtraMessageBox.Show(String.Format(Resources.txt_ErrorReadingLicenseFile, ex.Message), Resources.txt_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				try
				{
					LicenseManager.Instance.WriteLicense(licenseContent);
				}
				catch (UnauthorizedAccessException ex)
				{
					XtraMessageBox.Show(String.Format(Resources.txt_ErrorWritingLicenseFile, ex.Message), Resources.txt_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				catch (SecurityException ex)
				{
					XtraMessageBox.Show(String.Format(Resources.txt_ErrorWritingLicenseFile, ex.Message), Resources.txt_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				UpdateControls();
			}
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
			this.pictureEdit1 = new PictureEdit();
			this.panelControl1 = new PanelControl();
			this.expirationDateLabelControl = new LabelControl();
			this.expiredLabelControl = new LabelControl();
			this.licenseeLabelControl = new LabelControl();
			this.labelControl9 = new LabelControl();
			this.supportLabelControl = new LabelControl();
			this.supportMailLabelControl = new LabelControl();
			this.salesLabelControl = new LabelControl();
			this.salesMailLabelControl = new LabelControl();
			this.labelControl4 = new LabelControl();
			this.rightsLabelControl = new LabelControl();
			this.copyrightLabelControl = new LabelControl();
			this.labelControl1 = new LabelControl();
			this.simpleButton1 = new SimpleButton();
			this.loadLicenseButton = new SimpleButton();
			this.openFileDialog = new OpenFileDialog();
			this.pictureEdit1.Properties.BeginInit();
			this.panelControl1.BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureEdit1
			// 
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Properties.ReadOnly = true;
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.expirationDateLabelControl);
			this.panelControl1.Controls.Add(this.expiredLabelControl);
			this.panelControl1.Controls.Add(this.licenseeLabelControl);
			this.panelControl1.Controls.Add(this.labelControl9);
			this.panelControl1.Controls.Add(this.supportLabelControl);
			this.panelControl1.Controls.Add(this.supportMailLabelControl);
			this.panelControl1.Controls.Add(this.salesLabelControl);
			this.panelControl1.Controls.Add(this.salesMailLabelControl);
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.rightsLabelControl);
			this.panelControl1.Controls.Add(this.copyrightLabelControl);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.pictureEdit1);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl1.LookAndFeel.UseWindowsXPTheme = true;
			this.panelControl1.Name = "panelControl1";
			// 
			// expirationDateLabelControl
			// 
			resources.ApplyResources(this.expirationDateLabelControl, "expirationDateLabelControl");
			this.expirationDateLabelControl.Name = "expirationDateLabelControl";
			// 
			// expiredLabelControl
			// 
			resources.ApplyResources(this.expiredLabelControl, "expiredLabelControl");
			this.expiredLabelControl.Name = "expiredLabelControl";
			// 
			// licenseeLabelControl
			// 
			this.licenseeLabelControl.Appearance.Options.UseTextOptions = true;
			this.licenseeLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.licenseeLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.licenseeLabelControl.AutoEllipsis = true;
			resources.ApplyResources(this.licenseeLabelControl, "licenseeLabelControl");
			this.licenseeLabelControl.Name = "licenseeLabelControl";
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// supportLabelControl
			// 
			resources.ApplyResources(this.supportLabelControl, "supportLabelControl");
			this.supportLabelControl.Name = "supportLabelControl";
			// 
			// supportMailLabelControl
			// 
			resources.ApplyResources(this.supportMailLabelControl, "supportMailLabelControl");
			this.supportMailLabelControl.Name = "supportMailLabelControl";
			// 
			// salesLabelControl
			// 
			resources.ApplyResources(this.salesLabelControl, "salesLabelControl");
			this.salesLabelControl.Name = "salesLabelControl";
			// 
			// salesMailLabelControl
			// 
			resources.ApplyResources(this.salesMailLabelControl, "salesMailLabelControl");
			this.salesMailLabelControl.Name = "salesMailLabelControl";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// rightsLabelControl
			// 
			resources.ApplyResources(this.rightsLabelControl, "rightsLabelControl");
			this.rightsLabelControl.Name = "rightsLabelControl";
			// 
			// copyrightLabelControl
			// 
			resources.ApplyResources(this.copyrightLabelControl, "copyrightLabelControl");
			this.copyrightLabelControl.Name = "copyrightLabelControl";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// simpleButton1
			// 
			this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.simpleButton1, "simpleButton1");
			this.simpleButton1.Name = "simpleButton1";
			// 
			// loadLicenseButton
			// 
			resources.ApplyResources(this.loadLicenseButton, "loadLicenseButton");
			this.loadLicenseButton.Name = "loadLicenseButton";
			this.loadLicenseButton.Click += new System.EventHandler(this.loadLicenseButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.lic";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// AboutDlg
			// 
			this.AcceptButton = this.simpleButton1;
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButton1;
			this.Controls.Add(this.loadLicenseButton);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AboutDlg_Load);
			this.pictureEdit1.Properties.EndInit();
			this.panelControl1.EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
