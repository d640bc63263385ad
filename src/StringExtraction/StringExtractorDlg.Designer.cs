namespace Babylon.StringExtraction
{
  partial class StringExtractorDlg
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringExtractorDlg));
      this.treeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
      this.scanDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
      this.scanPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this.excludeAllOtherCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.excludeRegexCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.excludeStringFormatCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.excludeConstantsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.excludeExceptionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.excludeAttributesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.excludeNoLetterCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.scanProgressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
      this.scanButton = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.sourceFilesTreeList = new DevExpress.XtraTreeList.TreeList();
      this.treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.projectComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.codeViewerDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
      this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
      this.literalsGridControl = new DevExpress.XtraGrid.GridControl();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.extractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.literalsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSourceCodeFileRelative = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colClassName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colNamespace = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colLenght = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colExtract = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.extractionPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.selectedLiteralsLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.literalCountLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.actionPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.resxFileLocationButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
      this.codeTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.namingLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.resxNamingTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.extractionProgressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
      this.extractButton = new DevExpress.XtraEditors.SimpleButton();
      this.resxRadioGroup = new DevExpress.XtraEditors.RadioGroup();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.treeImageCollection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
      this.scanDockPanel.SuspendLayout();
      this.dockPanel1_Container.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.scanPanelControl)).BeginInit();
      this.scanPanelControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.excludeAllOtherCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeRegexCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeStringFormatCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeConstantsCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeExceptionsCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeAttributesCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeNoLetterCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.scanProgressBarControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sourceFilesTreeList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.projectComboBoxEdit.Properties)).BeginInit();
      this.codeViewerDockPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.literalsGridControl)).BeginInit();
      this.contextMenuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.literalsGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.extractionPanelControl)).BeginInit();
      this.extractionPanelControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.actionPanelControl)).BeginInit();
      this.actionPanelControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.resxFileLocationButtonEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.resxNamingTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.extractionProgressBarControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.resxRadioGroup.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // treeImageCollection
      // 
      this.treeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("treeImageCollection.ImageStream")));
      this.treeImageCollection.Images.SetKeyName(0, "node.png");
      this.treeImageCollection.Images.SetKeyName(1, "folder2_red.png");
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataSource = typeof(StringLiteralInfo);
      // 
      // dockManager
      // 
      this.dockManager.Form = this;
      this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.scanDockPanel,
            this.codeViewerDockPanel});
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
      // scanDockPanel
      // 
      this.scanDockPanel.Controls.Add(this.dockPanel1_Container);
      this.scanDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
      this.scanDockPanel.FloatSize = new System.Drawing.Size(500, 800);
      this.scanDockPanel.ID = new System.Guid("cf181faf-8218-46ca-b539-95f9b7d99aae");
      resources.ApplyResources(this.scanDockPanel, "scanDockPanel");
      this.scanDockPanel.Name = "scanDockPanel";
      this.scanDockPanel.Options.AllowDockBottom = false;
      this.scanDockPanel.Options.AllowDockFill = false;
      this.scanDockPanel.Options.AllowDockTop = false;
      this.scanDockPanel.Options.ShowCloseButton = false;
      this.scanDockPanel.Options.ShowMaximizeButton = false;
      this.scanDockPanel.OriginalSize = new System.Drawing.Size(400, 200);
      // 
      // dockPanel1_Container
      // 
      this.dockPanel1_Container.Controls.Add(this.scanPanelControl);
      resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
      this.dockPanel1_Container.Name = "dockPanel1_Container";
      // 
      // scanPanelControl
      // 
      this.scanPanelControl.Controls.Add(this.groupControl2);
      this.scanPanelControl.Controls.Add(this.scanProgressBarControl);
      this.scanPanelControl.Controls.Add(this.scanButton);
      this.scanPanelControl.Controls.Add(this.labelControl1);
      this.scanPanelControl.Controls.Add(this.groupControl1);
      this.scanPanelControl.Controls.Add(this.projectComboBoxEdit);
      resources.ApplyResources(this.scanPanelControl, "scanPanelControl");
      this.scanPanelControl.Name = "scanPanelControl";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.excludeAllOtherCheckEdit);
      this.groupControl2.Controls.Add(this.excludeRegexCheckEdit);
      this.groupControl2.Controls.Add(this.excludeStringFormatCheckEdit);
      this.groupControl2.Controls.Add(this.excludeConstantsCheckEdit);
      this.groupControl2.Controls.Add(this.excludeExceptionsCheckEdit);
      this.groupControl2.Controls.Add(this.excludeAttributesCheckEdit);
      this.groupControl2.Controls.Add(this.excludeNoLetterCheckEdit);
      resources.ApplyResources(this.groupControl2, "groupControl2");
      this.groupControl2.Name = "groupControl2";
      // 
      // excludeAllOtherCheckEdit
      // 
      resources.ApplyResources(this.excludeAllOtherCheckEdit, "excludeAllOtherCheckEdit");
      this.excludeAllOtherCheckEdit.Name = "excludeAllOtherCheckEdit";
      this.excludeAllOtherCheckEdit.Properties.Caption = resources.GetString("excludeAllOtherCheckEdit.Properties.Caption");
      // 
      // excludeRegexCheckEdit
      // 
      resources.ApplyResources(this.excludeRegexCheckEdit, "excludeRegexCheckEdit");
      this.excludeRegexCheckEdit.Name = "excludeRegexCheckEdit";
      this.excludeRegexCheckEdit.Properties.Caption = resources.GetString("excludeRegexCheckEdit.Properties.Caption");
      // 
      // excludeStringFormatCheckEdit
      // 
      resources.ApplyResources(this.excludeStringFormatCheckEdit, "excludeStringFormatCheckEdit");
      this.excludeStringFormatCheckEdit.Name = "excludeStringFormatCheckEdit";
      this.excludeStringFormatCheckEdit.Properties.Caption = resources.GetString("excludeStringFormatCheckEdit.Properties.Caption");
      // 
      // excludeConstantsCheckEdit
      // 
      resources.ApplyResources(this.excludeConstantsCheckEdit, "excludeConstantsCheckEdit");
      this.excludeConstantsCheckEdit.Name = "excludeConstantsCheckEdit";
      this.excludeConstantsCheckEdit.Properties.Caption = resources.GetString("excludeConstantsCheckEdit.Properties.Caption");
      // 
      // excludeExceptionsCheckEdit
      // 
      resources.ApplyResources(this.excludeExceptionsCheckEdit, "excludeExceptionsCheckEdit");
      this.excludeExceptionsCheckEdit.Name = "excludeExceptionsCheckEdit";
      this.excludeExceptionsCheckEdit.Properties.Caption = resources.GetString("excludeExceptionsCheckEdit.Properties.Caption");
      // 
      // excludeAttributesCheckEdit
      // 
      resources.ApplyResources(this.excludeAttributesCheckEdit, "excludeAttributesCheckEdit");
      this.excludeAttributesCheckEdit.Name = "excludeAttributesCheckEdit";
      this.excludeAttributesCheckEdit.Properties.Caption = resources.GetString("excludeAttributesCheckEdit.Properties.Caption");
      // 
      // excludeNoLetterCheckEdit
      // 
      resources.ApplyResources(this.excludeNoLetterCheckEdit, "excludeNoLetterCheckEdit");
      this.excludeNoLetterCheckEdit.Name = "excludeNoLetterCheckEdit";
      this.excludeNoLetterCheckEdit.Properties.Caption = resources.GetString("excludeNoLetterCheckEdit.Properties.Caption");
      // 
      // scanProgressBarControl
      // 
      resources.ApplyResources(this.scanProgressBarControl, "scanProgressBarControl");
      this.scanProgressBarControl.Name = "scanProgressBarControl";
      this.scanProgressBarControl.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
      this.scanProgressBarControl.Properties.ShowTitle = true;
      this.scanProgressBarControl.Properties.Step = 1;
      // 
      // scanButton
      // 
      resources.ApplyResources(this.scanButton, "scanButton");
      this.scanButton.Name = "scanButton";
      this.scanButton.Click += new System.EventHandler(this.scanButton_Click);
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // groupControl1
      // 
      resources.ApplyResources(this.groupControl1, "groupControl1");
      this.groupControl1.Controls.Add(this.sourceFilesTreeList);
      this.groupControl1.Name = "groupControl1";
      // 
      // sourceFilesTreeList
      // 
      this.sourceFilesTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.sourceFilesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn});
      resources.ApplyResources(this.sourceFilesTreeList, "sourceFilesTreeList");
      this.sourceFilesTreeList.Name = "sourceFilesTreeList";
      this.sourceFilesTreeList.BeginUnboundLoad();
      this.sourceFilesTreeList.AppendNode(new object[] {
            "test"}, -1);
      this.sourceFilesTreeList.AppendNode(new object[] {
            "a"}, 0);
      this.sourceFilesTreeList.AppendNode(new object[] {
            "b"}, 0);
      this.sourceFilesTreeList.AppendNode(new object[] {
            "c"}, 0);
      this.sourceFilesTreeList.AppendNode(new object[] {
            "d"}, 0);
      this.sourceFilesTreeList.EndUnboundLoad();
      this.sourceFilesTreeList.OptionsBehavior.Editable = false;
      this.sourceFilesTreeList.OptionsBehavior.ImmediateEditor = false;
      this.sourceFilesTreeList.OptionsBehavior.ResizeNodes = false;
      this.sourceFilesTreeList.OptionsMenu.EnableColumnMenu = false;
      this.sourceFilesTreeList.OptionsMenu.EnableFooterMenu = false;
      this.sourceFilesTreeList.OptionsSelection.InvertSelection = true;
      this.sourceFilesTreeList.OptionsView.ShowCheckBoxes = true;
      this.sourceFilesTreeList.OptionsView.ShowColumns = false;
      this.sourceFilesTreeList.OptionsView.ShowHorzLines = false;
      this.sourceFilesTreeList.OptionsView.ShowIndicator = false;
      this.sourceFilesTreeList.OptionsView.ShowVertLines = false;
      this.sourceFilesTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
      this.sourceFilesTreeList.SelectImageList = this.treeImageCollection;
      this.sourceFilesTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.sourceFilesTreeList_AfterCheckNode);
      // 
      // treeListColumn
      // 
      resources.ApplyResources(this.treeListColumn, "treeListColumn");
      this.treeListColumn.FieldName = "Source files";
      this.treeListColumn.Name = "treeListColumn";
      this.treeListColumn.OptionsColumn.AllowEdit = false;
      this.treeListColumn.OptionsColumn.AllowMove = false;
      this.treeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.treeListColumn.OptionsColumn.AllowSize = false;
      this.treeListColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // repositoryItemCheckEdit1
      // 
      resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // projectComboBoxEdit
      // 
      resources.ApplyResources(this.projectComboBoxEdit, "projectComboBoxEdit");
      this.projectComboBoxEdit.Name = "projectComboBoxEdit";
      this.projectComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("projectComboBoxEdit.Properties.Buttons"))))});
      this.projectComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.projectComboBoxEdit_SelectedIndexChanged);
      // 
      // codeViewerDockPanel
      // 
      this.codeViewerDockPanel.Controls.Add(this.controlContainer2);
      this.codeViewerDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
      this.codeViewerDockPanel.FloatSize = new System.Drawing.Size(500, 200);
      this.codeViewerDockPanel.FloatVertical = true;
      this.codeViewerDockPanel.ID = new System.Guid("f29d1dba-1965-4bf6-87f8-827a0d52cb01");
      resources.ApplyResources(this.codeViewerDockPanel, "codeViewerDockPanel");
      this.codeViewerDockPanel.Name = "codeViewerDockPanel";
      this.codeViewerDockPanel.Options.ShowCloseButton = false;
      this.codeViewerDockPanel.OriginalSize = new System.Drawing.Size(200, 335);
      // 
      // controlContainer2
      // 
      resources.ApplyResources(this.controlContainer2, "controlContainer2");
      this.controlContainer2.Name = "controlContainer2";
      // 
      // literalsGridControl
      // 
      this.literalsGridControl.ContextMenuStrip = this.contextMenuStrip;
      this.literalsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
      this.literalsGridControl.DataSource = this.bindingSource1;
      resources.ApplyResources(this.literalsGridControl, "literalsGridControl");
      this.literalsGridControl.MainView = this.literalsGridView;
      this.literalsGridControl.Name = "literalsGridControl";
      this.literalsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
      this.literalsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.literalsGridView,
            this.gridView1});
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extractToolStripMenuItem});
      this.contextMenuStrip.Name = "contextMenuStrip";
      resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
      this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
      // 
      // extractToolStripMenuItem
      // 
      resources.ApplyResources(this.extractToolStripMenuItem, "extractToolStripMenuItem");
      this.extractToolStripMenuItem.Name = "extractToolStripMenuItem";
      this.extractToolStripMenuItem.Click += new System.EventHandler(this.extractToolStripMenuItem_Click);
      // 
      // literalsGridView
      // 
      this.literalsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue,
            this.colSourceCodeFileRelative,
            this.colClassName,
            this.colNamespace,
            this.colResourceName,
            this.colLenght,
            this.colExtract});
      this.literalsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.literalsGridView.GridControl = this.literalsGridControl;
      this.literalsGridView.Name = "literalsGridView";
      this.literalsGridView.OptionsBehavior.AllowIncrementalSearch = true;
      this.literalsGridView.OptionsHint.ShowCellHints = false;
      this.literalsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.literalsGridView.OptionsSelection.MultiSelect = true;
      this.literalsGridView.OptionsView.ShowAutoFilterRow = true;
      this.literalsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.literalsGridView.OptionsView.ShowGroupPanel = false;
      this.literalsGridView.OptionsView.ShowIndicator = false;
      this.literalsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colClassName, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.literalsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.literalsGridView_RowCellStyle);
      this.literalsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
      this.literalsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.literalsGridView_CellValueChanged);
      this.literalsGridView.DoubleClick += new System.EventHandler(this.literalsGridView_DoubleClick);
      // 
      // colValue
      // 
      resources.ApplyResources(this.colValue, "colValue");
      this.colValue.FieldName = "Value";
      this.colValue.Name = "colValue";
      this.colValue.OptionsColumn.AllowEdit = false;
      this.colValue.OptionsColumn.ReadOnly = true;
      // 
      // colSourceCodeFileRelative
      // 
      resources.ApplyResources(this.colSourceCodeFileRelative, "colSourceCodeFileRelative");
      this.colSourceCodeFileRelative.FieldName = "SourceCodeFileRelative";
      this.colSourceCodeFileRelative.Name = "colSourceCodeFileRelative";
      this.colSourceCodeFileRelative.OptionsColumn.AllowEdit = false;
      this.colSourceCodeFileRelative.OptionsColumn.ReadOnly = true;
      // 
      // colClassName
      // 
      resources.ApplyResources(this.colClassName, "colClassName");
      this.colClassName.FieldName = "ClassName";
      this.colClassName.Name = "colClassName";
      this.colClassName.OptionsColumn.AllowEdit = false;
      this.colClassName.OptionsColumn.ReadOnly = true;
      // 
      // colNamespace
      // 
      resources.ApplyResources(this.colNamespace, "colNamespace");
      this.colNamespace.FieldName = "Namespace";
      this.colNamespace.Name = "colNamespace";
      this.colNamespace.OptionsColumn.AllowEdit = false;
      this.colNamespace.OptionsColumn.ReadOnly = true;
      // 
      // colResourceName
      // 
      resources.ApplyResources(this.colResourceName, "colResourceName");
      this.colResourceName.FieldName = "ResourceName";
      this.colResourceName.Name = "colResourceName";
      // 
      // colLenght
      // 
      resources.ApplyResources(this.colLenght, "colLenght");
      this.colLenght.FieldName = "Lenght";
      this.colLenght.Name = "colLenght";
      this.colLenght.OptionsColumn.AllowEdit = false;
      this.colLenght.OptionsColumn.ReadOnly = true;
      // 
      // colExtract
      // 
      resources.ApplyResources(this.colExtract, "colExtract");
      this.colExtract.ColumnEdit = this.repositoryItemCheckEdit2;
      this.colExtract.FieldName = "Extract";
      this.colExtract.Name = "colExtract";
      // 
      // repositoryItemCheckEdit2
      // 
      resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
      this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
      this.repositoryItemCheckEdit2.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit2_EditValueChanged);
      // 
      // gridView1
      // 
      this.gridView1.GridControl = this.literalsGridControl;
      this.gridView1.Name = "gridView1";
      // 
      // extractionPanelControl
      // 
      this.extractionPanelControl.Controls.Add(this.literalsGridControl);
      this.extractionPanelControl.Controls.Add(this.panelControl1);
      this.extractionPanelControl.Controls.Add(this.actionPanelControl);
      resources.ApplyResources(this.extractionPanelControl, "extractionPanelControl");
      this.extractionPanelControl.Name = "extractionPanelControl";
      // 
      // panelControl1
      // 
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.selectedLiteralsLabelControl);
      this.panelControl1.Controls.Add(this.literalCountLabelControl);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // selectedLiteralsLabelControl
      // 
      resources.ApplyResources(this.selectedLiteralsLabelControl, "selectedLiteralsLabelControl");
      this.selectedLiteralsLabelControl.Name = "selectedLiteralsLabelControl";
      // 
      // literalCountLabelControl
      // 
      resources.ApplyResources(this.literalCountLabelControl, "literalCountLabelControl");
      this.literalCountLabelControl.Name = "literalCountLabelControl";
      // 
      // actionPanelControl
      // 
      this.actionPanelControl.Controls.Add(this.labelControl4);
      this.actionPanelControl.Controls.Add(this.resxFileLocationButtonEdit);
      this.actionPanelControl.Controls.Add(this.codeTextEdit);
      this.actionPanelControl.Controls.Add(this.labelControl3);
      this.actionPanelControl.Controls.Add(this.namingLabelControl);
      this.actionPanelControl.Controls.Add(this.resxNamingTextEdit);
      this.actionPanelControl.Controls.Add(this.extractionProgressBarControl);
      this.actionPanelControl.Controls.Add(this.extractButton);
      this.actionPanelControl.Controls.Add(this.resxRadioGroup);
      resources.ApplyResources(this.actionPanelControl, "actionPanelControl");
      this.actionPanelControl.Name = "actionPanelControl";
      // 
      // labelControl4
      // 
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // resxFileLocationButtonEdit
      // 
      resources.ApplyResources(this.resxFileLocationButtonEdit, "resxFileLocationButtonEdit");
      this.resxFileLocationButtonEdit.Name = "resxFileLocationButtonEdit";
      this.resxFileLocationButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.resxFileLocationButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.resxFileLocationButtonEdit_ButtonClick);
      // 
      // codeTextEdit
      // 
      resources.ApplyResources(this.codeTextEdit, "codeTextEdit");
      this.codeTextEdit.Name = "codeTextEdit";
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // namingLabelControl
      // 
      resources.ApplyResources(this.namingLabelControl, "namingLabelControl");
      this.namingLabelControl.Name = "namingLabelControl";
      // 
      // resxNamingTextEdit
      // 
      resources.ApplyResources(this.resxNamingTextEdit, "resxNamingTextEdit");
      this.resxNamingTextEdit.Name = "resxNamingTextEdit";
      // 
      // extractionProgressBarControl
      // 
      resources.ApplyResources(this.extractionProgressBarControl, "extractionProgressBarControl");
      this.extractionProgressBarControl.Name = "extractionProgressBarControl";
      this.extractionProgressBarControl.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
      this.extractionProgressBarControl.Properties.ShowTitle = true;
      this.extractionProgressBarControl.Properties.Step = 1;
      // 
      // extractButton
      // 
      resources.ApplyResources(this.extractButton, "extractButton");
      this.extractButton.Name = "extractButton";
      this.extractButton.Click += new System.EventHandler(this.extractButton_Click);
      // 
      // resxRadioGroup
      // 
      resources.ApplyResources(this.resxRadioGroup, "resxRadioGroup");
      this.resxRadioGroup.Name = "resxRadioGroup";
      this.resxRadioGroup.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resxRadioGroup.Properties.Appearance.BackColor")));
      this.resxRadioGroup.Properties.Appearance.Options.UseBackColor = true;
      this.resxRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.resxRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("resxRadioGroup.Properties.Items"), resources.GetString("resxRadioGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("resxRadioGroup.Properties.Items2"), resources.GetString("resxRadioGroup.Properties.Items3"))});
      this.resxRadioGroup.SelectedIndexChanged += new System.EventHandler(this.resxRadioGroup_SelectedIndexChanged);
      // 
      // openFileDialog
      // 
      this.openFileDialog.AddExtension = false;
      this.openFileDialog.CheckFileExists = false;
      this.openFileDialog.FileName = "ResX file destination";
      resources.ApplyResources(this.openFileDialog, "openFileDialog");
      // 
      // StringExtractorDlg
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.extractionPanelControl);
      this.Controls.Add(this.codeViewerDockPanel);
      this.Controls.Add(this.scanDockPanel);
      this.MinimizeBox = false;
      this.Name = "StringExtractorDlg";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Load += new System.EventHandler(this.StringExtractorDlg_Load);
      ((System.ComponentModel.ISupportInitialize)(this.treeImageCollection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
      this.scanDockPanel.ResumeLayout(false);
      this.dockPanel1_Container.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.scanPanelControl)).EndInit();
      this.scanPanelControl.ResumeLayout(false);
      this.scanPanelControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.excludeAllOtherCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeRegexCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeStringFormatCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeConstantsCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeExceptionsCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeAttributesCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excludeNoLetterCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.scanProgressBarControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.sourceFilesTreeList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.projectComboBoxEdit.Properties)).EndInit();
      this.codeViewerDockPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.literalsGridControl)).EndInit();
      this.contextMenuStrip.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.literalsGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.extractionPanelControl)).EndInit();
      this.extractionPanelControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.actionPanelControl)).EndInit();
      this.actionPanelControl.ResumeLayout(false);
      this.actionPanelControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.resxFileLocationButtonEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.resxNamingTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.extractionProgressBarControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.resxRadioGroup.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.Utils.ImageCollection treeImageCollection;
    private DevExpress.XtraBars.Docking.DockManager dockManager;
    private DevExpress.XtraGrid.GridControl literalsGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView literalsGridView;
    private DevExpress.XtraGrid.Columns.GridColumn colValue;
    private DevExpress.XtraGrid.Columns.GridColumn colSourceCodeFileRelative;
    private DevExpress.XtraGrid.Columns.GridColumn colClassName;
    private DevExpress.XtraGrid.Columns.GridColumn colNamespace;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceName;
    private DevExpress.XtraGrid.Columns.GridColumn colLenght;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraBars.Docking.DockPanel codeViewerDockPanel;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
    private DevExpress.XtraBars.Docking.DockPanel scanDockPanel;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraEditors.PanelControl scanPanelControl;
    private DevExpress.XtraEditors.ProgressBarControl scanProgressBarControl;
    private DevExpress.XtraEditors.SimpleButton scanButton;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraTreeList.TreeList sourceFilesTreeList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraEditors.ImageComboBoxEdit projectComboBoxEdit;
    private DevExpress.XtraEditors.PanelControl extractionPanelControl;
    private DevExpress.XtraEditors.PanelControl actionPanelControl;
    private System.Windows.Forms.BindingSource bindingSource1;
    private DevExpress.XtraGrid.Columns.GridColumn colExtract;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private DevExpress.XtraEditors.ProgressBarControl extractionProgressBarControl;
    private DevExpress.XtraEditors.SimpleButton extractButton;
    private DevExpress.XtraEditors.RadioGroup resxRadioGroup;
    private System.Windows.Forms.ToolStripMenuItem extractToolStripMenuItem;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.ButtonEdit resxFileLocationButtonEdit;
    private DevExpress.XtraEditors.TextEdit codeTextEdit;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl namingLabelControl;
    private DevExpress.XtraEditors.TextEdit resxNamingTextEdit;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private DevExpress.XtraEditors.CheckEdit excludeRegexCheckEdit;
    private DevExpress.XtraEditors.CheckEdit excludeStringFormatCheckEdit;
    private DevExpress.XtraEditors.CheckEdit excludeConstantsCheckEdit;
    private DevExpress.XtraEditors.CheckEdit excludeExceptionsCheckEdit;
    private DevExpress.XtraEditors.CheckEdit excludeAttributesCheckEdit;
    private DevExpress.XtraEditors.CheckEdit excludeNoLetterCheckEdit;
    private DevExpress.XtraEditors.CheckEdit excludeAllOtherCheckEdit;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl literalCountLabelControl;
    private DevExpress.XtraEditors.LabelControl selectedLiteralsLabelControl;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
  }
}
