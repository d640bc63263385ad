namespace Babylon
{
	partial class CopyToLocaleDlg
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.sourceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.targetComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.approvedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.autoTranslatedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.toReviewCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.errorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.copyBehaviorRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.qualityStatusRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
			this.copyButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 15);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Text = "Copy from:";
			this.labelControl1.Size = new System.Drawing.Size(90, 14);
			// 
			// sourceComboBoxEdit
			// 
			this.sourceComboBoxEdit.Location = new System.Drawing.Point(110, 12);
			this.sourceComboBoxEdit.Name = "sourceComboBoxEdit";
			this.sourceComboBoxEdit.Size = new System.Drawing.Size(230, 20);
			this.sourceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.sourceComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SelectedIndexChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(12, 41);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Text = "Copy to:";
			this.labelControl2.Size = new System.Drawing.Size(90, 14);
			// 
			// targetComboBoxEdit
			// 
			this.targetComboBoxEdit.Location = new System.Drawing.Point(110, 38);
			this.targetComboBoxEdit.Name = "targetComboBoxEdit";
			this.targetComboBoxEdit.Size = new System.Drawing.Size(230, 20);
			this.targetComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.targetComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SelectedIndexChanged);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(12, 70);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Text = "Copy source texts whose quality status is:";
			this.labelControl3.Size = new System.Drawing.Size(328, 14);
			// 
			// approvedCheckEdit
			// 
			this.approvedCheckEdit.Location = new System.Drawing.Point(20, 88);
			this.approvedCheckEdit.Name = "approvedCheckEdit";
			this.approvedCheckEdit.Properties.Caption = "Approved";
			this.approvedCheckEdit.Size = new System.Drawing.Size(150, 20);
			// 
			// autoTranslatedCheckEdit
			// 
			this.autoTranslatedCheckEdit.Location = new System.Drawing.Point(170, 88);
			this.autoTranslatedCheckEdit.Name = "autoTranslatedCheckEdit";
			this.autoTranslatedCheckEdit.Properties.Caption = "Automatically translated";
			this.autoTranslatedCheckEdit.Size = new System.Drawing.Size(176, 20);
			// 
			// toReviewCheckEdit
			// 
			this.toReviewCheckEdit.Location = new System.Drawing.Point(20, 112);
			this.toReviewCheckEdit.Name = "toReviewCheckEdit";
			this.toReviewCheckEdit.Properties.Caption = "To be reviewed";
			this.toReviewCheckEdit.Size = new System.Drawing.Size(150, 20);
			// 
			// errorCheckEdit
			// 
			this.errorCheckEdit.Location = new System.Drawing.Point(170, 112);
			this.errorCheckEdit.Name = "errorCheckEdit";
			this.errorCheckEdit.Properties.Caption = "Error or warning";
			this.errorCheckEdit.Size = new System.Drawing.Size(176, 20);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(12, 142);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Text = "Overwrite the target:";
			this.labelControl4.Size = new System.Drawing.Size(328, 14);
			// 
			// copyBehaviorRadioGroup
			// 
			this.copyBehaviorRadioGroup.Location = new System.Drawing.Point(12, 160);
			this.copyBehaviorRadioGroup.Name = "copyBehaviorRadioGroup";
			this.copyBehaviorRadioGroup.Size = new System.Drawing.Size(328, 66);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(12, 234);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Text = "Quality status of the copied texts:";
			this.labelControl5.Size = new System.Drawing.Size(328, 14);
			// 
			// qualityStatusRadioGroup
			// 
			this.qualityStatusRadioGroup.Location = new System.Drawing.Point(12, 252);
			this.qualityStatusRadioGroup.Name = "qualityStatusRadioGroup";
			this.qualityStatusRadioGroup.Size = new System.Drawing.Size(328, 46);
			// 
			// progressBarControl
			// 
			this.progressBarControl.Location = new System.Drawing.Point(12, 308);
			this.progressBarControl.Name = "progressBarControl";
			this.progressBarControl.Size = new System.Drawing.Size(328, 18);
			// 
			// copyButton
			// 
			this.copyButton.Location = new System.Drawing.Point(184, 336);
			this.copyButton.Name = "copyButton";
			this.copyButton.Text = "Copy";
			this.copyButton.Size = new System.Drawing.Size(75, 23);
			this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(265, 336);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Text = "Close";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// CopyToLocaleDlg
			// 
			this.AcceptButton = this.copyButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(352, 371);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.copyButton);
			this.Controls.Add(this.progressBarControl);
			this.Controls.Add(this.qualityStatusRadioGroup);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.copyBehaviorRadioGroup);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.errorCheckEdit);
			this.Controls.Add(this.toReviewCheckEdit);
			this.Controls.Add(this.autoTranslatedCheckEdit);
			this.Controls.Add(this.approvedCheckEdit);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.targetComboBoxEdit);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.sourceComboBoxEdit);
			this.Controls.Add(this.labelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CopyToLocaleDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy to locale";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CopyToLocaleDlg_FormClosing);
			this.Load += new System.EventHandler(this.CopyToLocaleDlg_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ComboBoxEdit sourceComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ComboBoxEdit targetComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.CheckEdit approvedCheckEdit;
		private DevExpress.XtraEditors.CheckEdit autoTranslatedCheckEdit;
		private DevExpress.XtraEditors.CheckEdit toReviewCheckEdit;
		private DevExpress.XtraEditors.CheckEdit errorCheckEdit;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.RadioGroup copyBehaviorRadioGroup;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.RadioGroup qualityStatusRadioGroup;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
		private DevExpress.XtraEditors.SimpleButton copyButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
	}
}
