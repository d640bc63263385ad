namespace Babylon.Preview
{
    partial class PreviewControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // the builder's event is static: a disposed control must not be called
            PreviewFormBuilder.ParsingErrorOccurred -= PreviewFormBuilder_ParsingErrorOccurred;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewControl));
            this.headerPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.debugSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.autoRefreshCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.refreshSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.localeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.localeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.previewScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.noPreviewDataLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.previewResultControl = new PreviewResultControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelControl)).BeginInit();
            this.headerPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoRefreshCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localeComboBoxEdit.Properties)).BeginInit();
            this.previewScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanelControl
            // 
            this.headerPanelControl.Controls.Add(this.debugSimpleButton);
            this.headerPanelControl.Controls.Add(this.autoRefreshCheckEdit);
            this.headerPanelControl.Controls.Add(this.refreshSimpleButton);
            this.headerPanelControl.Controls.Add(this.localeComboBoxEdit);
            this.headerPanelControl.Controls.Add(this.localeLabelControl);
            this.headerPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanelControl.Location = new System.Drawing.Point(0, 0);
            this.headerPanelControl.Margin = new System.Windows.Forms.Padding(6);
            this.headerPanelControl.Name = "headerPanelControl";
            this.headerPanelControl.Size = new System.Drawing.Size(1130, 62);
            this.headerPanelControl.TabIndex = 2;
            // 
            // debugSimpleButton
            // 
            this.debugSimpleButton.AllowFocus = false;
            this.debugSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.debugSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.debugSimpleButton.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.debugSimpleButton.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.debugSimpleButton.Appearance.Options.UseBackColor = true;
            this.debugSimpleButton.Appearance.Options.UseBorderColor = true;
            this.debugSimpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.debugSimpleButton.Image = ((System.Drawing.Image)(resources.GetObject("debugSimpleButton.Image")));
            this.debugSimpleButton.ImageIndex = 0;
            this.debugSimpleButton.Location = new System.Drawing.Point(1072, 8);
            this.debugSimpleButton.Margin = new System.Windows.Forms.Padding(6);
            this.debugSimpleButton.Name = "debugSimpleButton";
            this.debugSimpleButton.Size = new System.Drawing.Size(48, 44);
            this.debugSimpleButton.TabIndex = 4;
            this.debugSimpleButton.ToolTip = "Toggle Output Window";
            this.debugSimpleButton.Click += new System.EventHandler(this.debugSimpleButton_Click);
            // 
            // autoRefreshCheckEdit
            // 
            this.autoRefreshCheckEdit.EditValue = true;
            this.autoRefreshCheckEdit.Location = new System.Drawing.Point(448, 12);
            this.autoRefreshCheckEdit.Margin = new System.Windows.Forms.Padding(6);
            this.autoRefreshCheckEdit.Name = "autoRefreshCheckEdit";
            this.autoRefreshCheckEdit.Properties.AutoWidth = true;
            this.autoRefreshCheckEdit.Properties.Caption = "Auto refresh";
            this.autoRefreshCheckEdit.Size = new System.Drawing.Size(138, 29);
            this.autoRefreshCheckEdit.TabIndex = 3;
            // 
            // refreshSimpleButton
            // 
            this.refreshSimpleButton.AllowFocus = false;
            this.refreshSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.refreshSimpleButton.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.refreshSimpleButton.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.refreshSimpleButton.Appearance.Options.UseBackColor = true;
            this.refreshSimpleButton.Appearance.Options.UseBorderColor = true;
            this.refreshSimpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.refreshSimpleButton.Enabled = false;
            this.refreshSimpleButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshSimpleButton.Image")));
            this.refreshSimpleButton.ImageIndex = 0;
            this.refreshSimpleButton.Location = new System.Drawing.Point(300, 6);
            this.refreshSimpleButton.Margin = new System.Windows.Forms.Padding(6);
            this.refreshSimpleButton.Name = "refreshSimpleButton";
            this.refreshSimpleButton.Size = new System.Drawing.Size(134, 44);
            this.refreshSimpleButton.TabIndex = 2;
            this.refreshSimpleButton.Text = "Refresh";
            this.refreshSimpleButton.Click += new System.EventHandler(this.refreshSimpleButton_Click);
            // 
            // localeComboBoxEdit
            // 
            this.localeComboBoxEdit.Location = new System.Drawing.Point(88, 10);
            this.localeComboBoxEdit.Margin = new System.Windows.Forms.Padding(6);
            this.localeComboBoxEdit.Name = "localeComboBoxEdit";
            this.localeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.localeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.localeComboBoxEdit.Size = new System.Drawing.Size(200, 32);
            this.localeComboBoxEdit.TabIndex = 1;
            this.localeComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.localeComboBoxEdit_SelectedIndexChanged);
            // 
            // localeLabelControl
            // 
            this.localeLabelControl.Location = new System.Drawing.Point(8, 15);
            this.localeLabelControl.Margin = new System.Windows.Forms.Padding(6);
            this.localeLabelControl.Name = "localeLabelControl";
            this.localeLabelControl.Size = new System.Drawing.Size(65, 25);
            this.localeLabelControl.TabIndex = 0;
            this.localeLabelControl.Text = "Locale:";
            // 
            // previewScrollableControl
            // 
            this.previewScrollableControl.Controls.Add(this.noPreviewDataLabelControl);
            this.previewScrollableControl.Controls.Add(this.progressPanel);
            this.previewScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewScrollableControl.Location = new System.Drawing.Point(0, 62);
            this.previewScrollableControl.Margin = new System.Windows.Forms.Padding(6);
            this.previewScrollableControl.Name = "previewScrollableControl";
            this.previewScrollableControl.Size = new System.Drawing.Size(1130, 611);
            this.previewScrollableControl.TabIndex = 3;
            // 
            // noPreviewDataLabelControl
            // 
            this.noPreviewDataLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.noPreviewDataLabelControl.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.noPreviewDataLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.noPreviewDataLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.noPreviewDataLabelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noPreviewDataLabelControl.Location = new System.Drawing.Point(0, 0);
            this.noPreviewDataLabelControl.Name = "noPreviewDataLabelControl";
            this.noPreviewDataLabelControl.Size = new System.Drawing.Size(1130, 611);
            this.noPreviewDataLabelControl.TabIndex = 1;
            this.noPreviewDataLabelControl.Text = "No Form to display";
            // 
            // progressPanel
            // 
            this.progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.progressPanel.AppearanceCaption.Options.UseFont = true;
            this.progressPanel.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.progressPanel.AppearanceDescription.Options.UseFont = true;
            this.progressPanel.Caption = "";
            this.progressPanel.CausesValidation = false;
            this.progressPanel.Description = "";
            this.progressPanel.Location = new System.Drawing.Point(502, 165);
            this.progressPanel.Margin = new System.Windows.Forms.Padding(6);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.ShowCaption = false;
            this.progressPanel.ShowDescription = false;
            this.progressPanel.ShowToolTips = false;
            this.progressPanel.Size = new System.Drawing.Size(64, 62);
            this.progressPanel.TabIndex = 0;
            this.progressPanel.TabStop = false;
            this.progressPanel.Visible = false;
            // 
            // previewResultControl
            // 
            this.previewResultControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewResultControl.Location = new System.Drawing.Point(0, 0);
            this.previewResultControl.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.previewResultControl.Name = "previewResultControl";
            this.previewResultControl.Size = new System.Drawing.Size(557, 110);
            this.previewResultControl.TabIndex = 5;
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // dockPanel
            // 
            this.dockPanel.Controls.Add(this.dockPanel1_Container);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanel.ID = new System.Guid("261d1dc3-d6f8-4134-bb7f-900b58cc3227");
            this.dockPanel.Location = new System.Drawing.Point(0, 213);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Options.AllowDockAsTabbedDocument = false;
            this.dockPanel.Options.AllowDockFill = false;
            this.dockPanel.Options.AllowDockLeft = false;
            this.dockPanel.Options.AllowDockRight = false;
            this.dockPanel.Options.AllowDockTop = false;
            this.dockPanel.Options.AllowFloating = false;
            this.dockPanel.Options.FloatOnDblClick = false;
            this.dockPanel.Options.ShowAutoHideButton = false;
            this.dockPanel.Options.ShowCloseButton = false;
            this.dockPanel.Options.ShowMaximizeButton = false;
            this.dockPanel.OriginalSize = new System.Drawing.Size(200, 137);
            this.dockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanel.SavedIndex = 0;
            this.dockPanel.Size = new System.Drawing.Size(565, 137);
            this.dockPanel.Text = "Output";
            this.dockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.previewResultControl);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(557, 110);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // PreviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewScrollableControl);
            this.Controls.Add(this.headerPanelControl);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "PreviewControl";
            this.Size = new System.Drawing.Size(1130, 673);
            this.SizeChanged += new System.EventHandler(this.PreviewControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelControl)).EndInit();
            this.headerPanelControl.ResumeLayout(false);
            this.headerPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoRefreshCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localeComboBoxEdit.Properties)).EndInit();
            this.previewScrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private PreviewResultControl previewResultControl;
        private DevExpress.XtraEditors.PanelControl headerPanelControl;
        private DevExpress.XtraEditors.LabelControl localeLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit localeComboBoxEdit;
        private DevExpress.XtraEditors.XtraScrollableControl previewScrollableControl;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel;
        private DevExpress.XtraEditors.SimpleButton refreshSimpleButton;
        private DevExpress.XtraEditors.CheckEdit autoRefreshCheckEdit;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.SimpleButton debugSimpleButton;
        private DevExpress.XtraEditors.LabelControl noPreviewDataLabelControl;
    }
}
