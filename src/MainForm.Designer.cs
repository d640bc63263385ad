namespace Babylon
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.resourceItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.smallRibbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.bigRibbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.copyrightBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonGroup8 = new DevExpress.XtraBars.BarButtonGroup();
			this.licenseBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.barButtonGroup9 = new DevExpress.XtraBars.BarButtonGroup();
			this.translationMemoryBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
			this.newAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.openAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.saveAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.saveAsAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.closeAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.exitAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.horizontalScrollBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.openBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.openRecentPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.savePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.captionBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.editMaskBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.emptyBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.addLocaleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.removeLocaleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.statusBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemStatusComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
			this.qualityStatusColorsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.solutionPropertiesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.synchBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.translationStatusBackcolorsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem11 = new DevExpress.XtraBars.BarCheckItem();
			this.updateBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.windowsBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.generateBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.findBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.verifyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.newVSBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.newBinaryBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.newBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
			this.helpBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.undoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.redoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonGroup4 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonGroup5 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonGroup6 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonGroup7 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
			this.removeUnusedBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.reviewModeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.licenseBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
			this.fontSizeBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.increaseFontBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.decreaseFontBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.swapLocalesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.settingsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.machineTranslationBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.translationMemoryTranslateBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.createTranslationMemoryBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.editTranslationMemoryButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.openTranslationMemoryBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.exportTMBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.spellCheckingCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
			this.exportFileBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.importFileBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.statisticsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.saveLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.layoutBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.resetLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.createTranslationJobBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.manageTranslationJobsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.receiveTranslationBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.legacyImportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
			this.exportTMXBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.importTMXBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.formPreviewBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.stringExtractorBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.copyToLocaleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.angularBuildBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportXliff = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemImportXliff = new DevExpress.XtraBars.BarButtonItem();
			this.mainRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.solutionRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.editRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.localizationRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.projectRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.toolsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.viewRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.licenseRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.autoTranslationRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.translateRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.translationMemoryPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.outsourcingRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.translationJobsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ExportImportPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
			this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
			this.repositoryItemFontEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
			this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
			this.mainPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.openProjectDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
			this.translationMemorySaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.translationMemoryOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
			this.persistWindowState = new Babylon.PersistWindowState.PersistWindowState();
			this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageCategory1 = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
			((System.ComponentModel.ISupportInitialize)(this.resourceItemBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smallRibbonImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bigRibbonImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.openRecentPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemStatusComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
			this.SuspendLayout();
			// 
			// resourceItemBindingSource
			// 
			this.resourceItemBindingSource.DataSource = typeof(ResourceItem);
			// 
			// smallRibbonImageCollection
			// 
			this.smallRibbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallRibbonImageCollection.ImageStream")));
			this.smallRibbonImageCollection.Images.SetKeyName(19, "dictionary_add.png");
			this.smallRibbonImageCollection.Images.SetKeyName(20, "dictionary_edit.png");
			this.smallRibbonImageCollection.Images.SetKeyName(21, "spellcheck.png");
			this.smallRibbonImageCollection.Images.SetKeyName(22, "import2.png");
			this.smallRibbonImageCollection.Images.SetKeyName(23, "export1.png");
			this.smallRibbonImageCollection.Images.SetKeyName(24, "column-chart.png");
			this.smallRibbonImageCollection.Images.SetKeyName(25, "table_sql.png");
			this.smallRibbonImageCollection.Images.SetKeyName(26, "table_sql_check.png");
			this.smallRibbonImageCollection.Images.SetKeyName(27, "table_sql_delete.png");
			this.smallRibbonImageCollection.Images.SetKeyName(28, "node.png");
			this.smallRibbonImageCollection.Images.SetKeyName(29, "text_code_edit.png");
			// 
			// bigRibbonImageCollection
			// 
			resources.ApplyResources(this.bigRibbonImageCollection, "bigRibbonImageCollection");
			this.bigRibbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("bigRibbonImageCollection.ImageStream")));
			this.bigRibbonImageCollection.Images.SetKeyName(18, "messages.png");
			this.bigRibbonImageCollection.Images.SetKeyName(19, "dictionary_plug.png");
			this.bigRibbonImageCollection.Images.SetKeyName(20, "dictionary_floppy_disk.png");
			this.bigRibbonImageCollection.Images.SetKeyName(21, "spellcheck.png");
			this.bigRibbonImageCollection.Images.SetKeyName(22, "box_new.png");
			this.bigRibbonImageCollection.Images.SetKeyName(23, "box_previous.png");
			this.bigRibbonImageCollection.Images.SetKeyName(24, "box_view.png");
			this.bigRibbonImageCollection.Images.SetKeyName(25, "document_into.png");
			this.bigRibbonImageCollection.Images.SetKeyName(26, "export1.png");
			this.bigRibbonImageCollection.Images.SetKeyName(27, "import2.png");
			this.bigRibbonImageCollection.Images.SetKeyName(28, "Export_dictionary.png");
			this.bigRibbonImageCollection.Images.SetKeyName(29, "Import_dictionary.png");
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.ItemLinks.Add(this.copyrightBarButtonItem);
			this.ribbonStatusBar.ItemLinks.Add(this.barButtonGroup8);
			this.ribbonStatusBar.ItemLinks.Add(this.barButtonGroup9);
			resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbonControl;
			// 
			// copyrightBarButtonItem
			// 
			this.copyrightBarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.copyrightBarButtonItem, "copyrightBarButtonItem");
			this.copyrightBarButtonItem.Id = 98;
			this.copyrightBarButtonItem.Name = "copyrightBarButtonItem";
			this.copyrightBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyrightBarButtonItem_ItemClick);
			// 
			// barButtonGroup8
			// 
			resources.ApplyResources(this.barButtonGroup8, "barButtonGroup8");
			this.barButtonGroup8.Id = 150;
			this.barButtonGroup8.ItemLinks.Add(this.licenseBarStaticItem);
			this.barButtonGroup8.Name = "barButtonGroup8";
			// 
			// licenseBarStaticItem
			// 
			this.licenseBarStaticItem.Id = 151;
			this.licenseBarStaticItem.Name = "licenseBarStaticItem";
			// 
			// barButtonGroup9
			// 
			resources.ApplyResources(this.barButtonGroup9, "barButtonGroup9");
			this.barButtonGroup9.Id = 152;
			this.barButtonGroup9.ItemLinks.Add(this.translationMemoryBarStaticItem);
			this.barButtonGroup9.Name = "barButtonGroup9";
			// 
			// translationMemoryBarStaticItem
			// 
			this.translationMemoryBarStaticItem.Id = 154;
			this.translationMemoryBarStaticItem.Name = "translationMemoryBarStaticItem";
			// 
			// ribbonControl
			// 
			this.ribbonControl.ApplicationButtonDropDownControl = this.applicationMenu;
			this.ribbonControl.ApplicationButtonImageOptions.Image = global::Babylon.Properties.Resources.node;
			this.ribbonControl.ApplicationButtonKeyTip = "-";
			resources.ApplyResources(this.ribbonControl, "ribbonControl");
			this.ribbonControl.ExpandCollapseItem.Id = 0;
			this.ribbonControl.Images = this.smallRibbonImageCollection;
			this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.horizontalScrollBarCheckItem,
            this.openBarButtonItem,
            this.saveBarButtonItem,
            this.captionBarCheckItem,
            this.editMaskBarCheckItem,
            this.emptyBarCheckItem,
            this.addLocaleBarButtonItem,
            this.removeLocaleBarButtonItem,
            this.barSubItem1,
            this.statusBarEditItem,
            this.barButtonItem8,
            this.barCheckItem2,
            this.qualityStatusColorsBarCheckItem,
            this.solutionPropertiesBarButtonItem,
            this.synchBarButtonItem,
            this.translationStatusBackcolorsBarCheckItem,
            this.barCheckItem11,
            this.updateBarButtonItem,
            this.windowsBarSubItem,
            this.generateBarButtonItem,
            this.findBarButtonItem,
            this.verifyBarButtonItem,
            this.newVSBarButtonItem,
            this.newBinaryBarButtonItem,
            this.newBarButtonItem,
            this.newAppMenuBarButtonItem,
            this.openAppMenuBarButtonItem,
            this.saveAppMenuBarButtonItem,
            this.closeAppMenuBarButtonItem,
            this.exitAppMenuBarButtonItem,
            this.barButtonGroup1,
            this.barButtonGroup2,
            this.barButtonItem9,
            this.copyrightBarButtonItem,
            this.helpBarButtonItem,
            this.undoBarButtonItem,
            this.redoBarButtonItem,
            this.barButtonGroup3,
            this.barButtonGroup4,
            this.barButtonGroup5,
            this.barButtonGroup6,
            this.barButtonGroup7,
            this.barButtonItem10,
            this.removeUnusedBarButtonItem,
            this.reviewModeBarButtonItem,
            this.licenseBarButtonItem,
            this.saveAsAppMenuBarButtonItem,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barButtonItem13,
            this.barButtonItem14,
            this.fontSizeBarSubItem,
            this.increaseFontBarButtonItem,
            this.decreaseFontBarButtonItem,
            this.swapLocalesBarButtonItem,
            this.settingsBarButtonItem,
            this.machineTranslationBarButtonItem,
            this.translationMemoryTranslateBarButtonItem,
            this.createTranslationMemoryBarButtonItem,
            this.editTranslationMemoryButtonItem,
            this.openTranslationMemoryBarButtonItem,
            this.exportTMBarButtonItem,
            this.barButtonGroup8,
            this.licenseBarStaticItem,
            this.barButtonGroup9,
            this.translationMemoryBarStaticItem,
            this.spellCheckingCheckItem,
            this.barButtonItem17,
            this.barButtonItem18,
            this.exportFileBarButtonItem,
            this.importFileBarButtonItem,
            this.statisticsBarButtonItem,
            this.saveLayoutBarButtonItem,
            this.layoutBarSubItem,
            this.resetLayoutBarButtonItem,
            this.createTranslationJobBarButtonItem,
            this.manageTranslationJobsBarButtonItem,
            this.receiveTranslationBarButtonItem,
            this.legacyImportBarButtonItem,
            this.barStaticItem1,
            this.barButtonItem20,
            this.exportTMXBarButtonItem,
            this.importTMXBarButtonItem,
            this.formPreviewBarButtonItem,
            this.stringExtractorBarButtonItem,
            this.copyToLocaleBarButtonItem,
            this.angularBuildBarButtonItem,
            this.barButtonItemExportXliff,
            this.barButtonItemImportXliff});
			this.ribbonControl.LargeImages = this.bigRibbonImageCollection;
			this.ribbonControl.MaxItemId = 182;
			this.ribbonControl.Name = "ribbonControl";
			this.ribbonControl.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonPageCategory1});
			this.ribbonControl.PageHeaderItemLinks.Add(this.helpBarButtonItem);
			this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.mainRibbonPage,
            this.autoTranslationRibbonPage,
            this.outsourcingRibbonPage});
			this.ribbonControl.QuickToolbarItemLinks.Add(this.settingsBarButtonItem);
			this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit4,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemComboBox1,
            this.repositoryItemRadioGroup1,
            this.repositoryItemStatusComboBox,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.repositoryItemFontEdit1,
            this.repositoryItemFontEdit2});
			this.ribbonControl.ShowToolbarCustomizeItem = false;
			this.ribbonControl.StatusBar = this.ribbonStatusBar;
			this.ribbonControl.Tag = "L";
			this.ribbonControl.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
			this.ribbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
			// 
			// applicationMenu
			// 
			this.applicationMenu.ItemLinks.Add(this.newAppMenuBarButtonItem);
			this.applicationMenu.ItemLinks.Add(this.openAppMenuBarButtonItem);
			this.applicationMenu.ItemLinks.Add(this.saveAppMenuBarButtonItem);
			this.applicationMenu.ItemLinks.Add(this.saveAsAppMenuBarButtonItem);
			this.applicationMenu.ItemLinks.Add(this.closeAppMenuBarButtonItem, true);
			this.applicationMenu.ItemLinks.Add(this.exitAppMenuBarButtonItem, true);
			this.applicationMenu.Name = "applicationMenu";
			this.applicationMenu.Ribbon = this.ribbonControl;
			// 
			// newAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.newAppMenuBarButtonItem, "newAppMenuBarButtonItem");
			this.newAppMenuBarButtonItem.Id = 89;
			this.newAppMenuBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("newAppMenuBarButtonItem.ImageOptions.LargeImageIndex")));
			this.newAppMenuBarButtonItem.Name = "newAppMenuBarButtonItem";
			this.newAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newBarButtonItem_ItemClick);
			// 
			// openAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.openAppMenuBarButtonItem, "openAppMenuBarButtonItem");
			this.openAppMenuBarButtonItem.Id = 90;
			this.openAppMenuBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("openAppMenuBarButtonItem.ImageOptions.LargeImageIndex")));
			this.openAppMenuBarButtonItem.Name = "openAppMenuBarButtonItem";
			this.openAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openBarButtonItem_ItemClick);
			// 
			// saveAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.saveAppMenuBarButtonItem, "saveAppMenuBarButtonItem");
			this.saveAppMenuBarButtonItem.Id = 91;
			this.saveAppMenuBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("saveAppMenuBarButtonItem.ImageOptions.ImageIndex")));
			this.saveAppMenuBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("saveAppMenuBarButtonItem.ImageOptions.LargeImageIndex")));
			this.saveAppMenuBarButtonItem.Name = "saveAppMenuBarButtonItem";
			this.saveAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveBarButtonItem_ItemClick);
			// 
			// saveAsAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.saveAsAppMenuBarButtonItem, "saveAsAppMenuBarButtonItem");
			this.saveAsAppMenuBarButtonItem.Id = 119;
			this.saveAsAppMenuBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("saveAsAppMenuBarButtonItem.ImageOptions.ImageIndex")));
			this.saveAsAppMenuBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("saveAsAppMenuBarButtonItem.ImageOptions.LargeImageIndex")));
			this.saveAsAppMenuBarButtonItem.Name = "saveAsAppMenuBarButtonItem";
			this.saveAsAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveAsAppMenuBarButtonItem_ItemClick);
			// 
			// closeAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.closeAppMenuBarButtonItem, "closeAppMenuBarButtonItem");
			this.closeAppMenuBarButtonItem.Id = 92;
			this.closeAppMenuBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("closeAppMenuBarButtonItem.ImageOptions.LargeImageIndex")));
			this.closeAppMenuBarButtonItem.Name = "closeAppMenuBarButtonItem";
			this.closeAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeBarButtonItem_ItemClick);
			// 
			// exitAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.exitAppMenuBarButtonItem, "exitAppMenuBarButtonItem");
			this.exitAppMenuBarButtonItem.Id = 93;
			this.exitAppMenuBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("exitAppMenuBarButtonItem.ImageOptions.LargeImageIndex")));
			this.exitAppMenuBarButtonItem.Name = "exitAppMenuBarButtonItem";
			this.exitAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExitBarButtonItem_ItemClick);
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Id = 74;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.Id = 75;
			this.barButtonItem2.Name = "barButtonItem2";
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.Id = 76;
			this.barButtonItem3.Name = "barButtonItem3";
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.Id = 77;
			this.barButtonItem4.Name = "barButtonItem4";
			// 
			// horizontalScrollBarCheckItem
			// 
			resources.ApplyResources(this.horizontalScrollBarCheckItem, "horizontalScrollBarCheckItem");
			this.horizontalScrollBarCheckItem.Id = 8;
			this.horizontalScrollBarCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("horizontalScrollBarCheckItem.ImageOptions.ImageIndex")));
			this.horizontalScrollBarCheckItem.Name = "horizontalScrollBarCheckItem";
			this.horizontalScrollBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.horizontalScrollBarCheckItem_CheckedChanged);
			// 
			// openBarButtonItem
			// 
			this.openBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.openBarButtonItem, "openBarButtonItem");
			this.openBarButtonItem.DropDownControl = this.openRecentPopupMenu;
			this.openBarButtonItem.Id = 12;
			this.openBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("openBarButtonItem.ImageOptions.ImageIndex")));
			this.openBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("openBarButtonItem.ImageOptions.LargeImageIndex")));
			this.openBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
			this.openBarButtonItem.Name = "openBarButtonItem";
			this.openBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openBarButtonItem_ItemClick);
			// 
			// openRecentPopupMenu
			// 
			this.openRecentPopupMenu.Name = "openRecentPopupMenu";
			this.openRecentPopupMenu.Ribbon = this.ribbonControl;
			// 
			// saveBarButtonItem
			// 
			this.saveBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.saveBarButtonItem, "saveBarButtonItem");
			this.saveBarButtonItem.DropDownControl = this.savePopupMenu;
			this.saveBarButtonItem.Id = 13;
			this.saveBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("saveBarButtonItem.ImageOptions.ImageIndex")));
			this.saveBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("saveBarButtonItem.ImageOptions.LargeImageIndex")));
			this.saveBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			this.saveBarButtonItem.Name = "saveBarButtonItem";
			this.saveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveBarButtonItem_ItemClick);
			// 
			// savePopupMenu
			// 
			this.savePopupMenu.ItemLinks.Add(this.saveAppMenuBarButtonItem);
			this.savePopupMenu.ItemLinks.Add(this.saveAsAppMenuBarButtonItem);
			this.savePopupMenu.Name = "savePopupMenu";
			this.savePopupMenu.Ribbon = this.ribbonControl;
			// 
			// captionBarCheckItem
			// 
			this.captionBarCheckItem.Id = 32;
			this.captionBarCheckItem.Name = "captionBarCheckItem";
			// 
			// editMaskBarCheckItem
			// 
			this.editMaskBarCheckItem.Id = 33;
			this.editMaskBarCheckItem.Name = "editMaskBarCheckItem";
			// 
			// emptyBarCheckItem
			// 
			this.emptyBarCheckItem.Id = 34;
			this.emptyBarCheckItem.Name = "emptyBarCheckItem";
			// 
			// addLocaleBarButtonItem
			// 
			resources.ApplyResources(this.addLocaleBarButtonItem, "addLocaleBarButtonItem");
			this.addLocaleBarButtonItem.Id = 37;
			this.addLocaleBarButtonItem.Name = "addLocaleBarButtonItem";
			this.addLocaleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addLocaleBarButtonItem_ItemClick);
			// 
			// removeLocaleBarButtonItem
			// 
			resources.ApplyResources(this.removeLocaleBarButtonItem, "removeLocaleBarButtonItem");
			this.removeLocaleBarButtonItem.Id = 38;
			this.removeLocaleBarButtonItem.Name = "removeLocaleBarButtonItem";
			this.removeLocaleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeLocaleBarButtonItem_ItemClick);
			// 
			// barSubItem1
			// 
			resources.ApplyResources(this.barSubItem1, "barSubItem1");
			this.barSubItem1.Id = 39;
			this.barSubItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem1.ImageOptions.ImageIndex")));
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addLocaleBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeLocaleBarButtonItem)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// statusBarEditItem
			// 
			this.statusBarEditItem.Edit = this.repositoryItemStatusComboBox;
			resources.ApplyResources(this.statusBarEditItem, "statusBarEditItem");
			this.statusBarEditItem.Id = 51;
			this.statusBarEditItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("statusBarEditItem.ImageOptions.ImageIndex")));
			this.statusBarEditItem.Name = "statusBarEditItem";
			this.statusBarEditItem.EditValueChanged += new System.EventHandler(this.statusBarEditItem_EditValueChanged);
			// 
			// repositoryItemStatusComboBox
			// 
			this.repositoryItemStatusComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			resources.ApplyResources(this.repositoryItemStatusComboBox, "repositoryItemStatusComboBox");
			this.repositoryItemStatusComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemStatusComboBox.Buttons"))))});
			this.repositoryItemStatusComboBox.Name = "repositoryItemStatusComboBox";
			this.repositoryItemStatusComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// barButtonItem8
			// 
			resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
			this.barButtonItem8.Id = 53;
			this.barButtonItem8.Name = "barButtonItem8";
			// 
			// barCheckItem2
			// 
			resources.ApplyResources(this.barCheckItem2, "barCheckItem2");
			this.barCheckItem2.Id = 54;
			this.barCheckItem2.Name = "barCheckItem2";
			// 
			// qualityStatusColorsBarCheckItem
			// 
			resources.ApplyResources(this.qualityStatusColorsBarCheckItem, "qualityStatusColorsBarCheckItem");
			this.qualityStatusColorsBarCheckItem.Id = 56;
			this.qualityStatusColorsBarCheckItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("qualityStatusColorsBarCheckItem.ImageOptions.LargeImageIndex")));
			this.qualityStatusColorsBarCheckItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q));
			this.qualityStatusColorsBarCheckItem.Name = "qualityStatusColorsBarCheckItem";
			this.qualityStatusColorsBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.qualityStatusColorsBarCheckItem_CheckedChanged);
			// 
			// solutionPropertiesBarButtonItem
			// 
			resources.ApplyResources(this.solutionPropertiesBarButtonItem, "solutionPropertiesBarButtonItem");
			this.solutionPropertiesBarButtonItem.Id = 60;
			this.solutionPropertiesBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("solutionPropertiesBarButtonItem.ImageOptions.ImageIndex")));
			this.solutionPropertiesBarButtonItem.Name = "solutionPropertiesBarButtonItem";
			this.solutionPropertiesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.projectPropertiesBarButtonItem_ItemClick);
			// 
			// synchBarButtonItem
			// 
			resources.ApplyResources(this.synchBarButtonItem, "synchBarButtonItem");
			this.synchBarButtonItem.Id = 61;
			this.synchBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("synchBarButtonItem.ImageOptions.ImageIndex")));
			this.synchBarButtonItem.Name = "synchBarButtonItem";
			this.synchBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.synchBarButtonItem_ItemClick);
			// 
			// translationStatusBackcolorsBarCheckItem
			// 
			resources.ApplyResources(this.translationStatusBackcolorsBarCheckItem, "translationStatusBackcolorsBarCheckItem");
			this.translationStatusBackcolorsBarCheckItem.Id = 65;
			this.translationStatusBackcolorsBarCheckItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("translationStatusBackcolorsBarCheckItem.ImageOptions.LargeImageIndex")));
			this.translationStatusBackcolorsBarCheckItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T));
			this.translationStatusBackcolorsBarCheckItem.Name = "translationStatusBackcolorsBarCheckItem";
			this.translationStatusBackcolorsBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.translationStatusBackcolorsBarCheckItem_CheckedChanged);
			// 
			// barCheckItem11
			// 
			resources.ApplyResources(this.barCheckItem11, "barCheckItem11");
			this.barCheckItem11.Id = 67;
			this.barCheckItem11.Name = "barCheckItem11";
			// 
			// updateBarButtonItem
			// 
			resources.ApplyResources(this.updateBarButtonItem, "updateBarButtonItem");
			this.updateBarButtonItem.Id = 69;
			this.updateBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("updateBarButtonItem.ImageOptions.LargeImageIndex")));
			this.updateBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W));
			this.updateBarButtonItem.Name = "updateBarButtonItem";
			this.updateBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.updateBarButtonItem_ItemClick);
			// 
			// windowsBarSubItem
			// 
			resources.ApplyResources(this.windowsBarSubItem, "windowsBarSubItem");
			this.windowsBarSubItem.Id = 70;
			this.windowsBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("windowsBarSubItem.ImageOptions.ImageIndex")));
			this.windowsBarSubItem.Name = "windowsBarSubItem";
			// 
			// generateBarButtonItem
			// 
			resources.ApplyResources(this.generateBarButtonItem, "generateBarButtonItem");
			this.generateBarButtonItem.Id = 73;
			this.generateBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("generateBarButtonItem.ImageOptions.LargeImageIndex")));
			this.generateBarButtonItem.Name = "generateBarButtonItem";
			this.generateBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateBarButtonItem_ItemClick);
			// 
			// findBarButtonItem
			// 
			resources.ApplyResources(this.findBarButtonItem, "findBarButtonItem");
			this.findBarButtonItem.Id = 82;
			this.findBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("findBarButtonItem.ImageOptions.LargeImageIndex")));
			this.findBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
			this.findBarButtonItem.Name = "findBarButtonItem";
			this.findBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.findBarButtonItem_ItemClick);
			// 
			// verifyBarButtonItem
			// 
			resources.ApplyResources(this.verifyBarButtonItem, "verifyBarButtonItem");
			this.verifyBarButtonItem.Id = 83;
			this.verifyBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("verifyBarButtonItem.ImageOptions.LargeImageIndex")));
			this.verifyBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R));
			this.verifyBarButtonItem.Name = "verifyBarButtonItem";
			this.verifyBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.verifyBarButtonItem_ItemClick);
			// 
			// newVSBarButtonItem
			// 
			resources.ApplyResources(this.newVSBarButtonItem, "newVSBarButtonItem");
			this.newVSBarButtonItem.Id = 86;
			this.newVSBarButtonItem.Name = "newVSBarButtonItem";
			// 
			// newBinaryBarButtonItem
			// 
			resources.ApplyResources(this.newBinaryBarButtonItem, "newBinaryBarButtonItem");
			this.newBinaryBarButtonItem.Id = 87;
			this.newBinaryBarButtonItem.Name = "newBinaryBarButtonItem";
			// 
			// newBarButtonItem
			// 
			resources.ApplyResources(this.newBarButtonItem, "newBarButtonItem");
			this.newBarButtonItem.Id = 88;
			this.newBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("newBarButtonItem.ImageOptions.LargeImageIndex")));
			this.newBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
			this.newBarButtonItem.Name = "newBarButtonItem";
			this.newBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newBarButtonItem_ItemClick);
			// 
			// barButtonGroup1
			// 
			resources.ApplyResources(this.barButtonGroup1, "barButtonGroup1");
			this.barButtonGroup1.Id = 95;
			this.barButtonGroup1.Name = "barButtonGroup1";
			// 
			// barButtonGroup2
			// 
			resources.ApplyResources(this.barButtonGroup2, "barButtonGroup2");
			this.barButtonGroup2.Id = 96;
			this.barButtonGroup2.Name = "barButtonGroup2";
			// 
			// barButtonItem9
			// 
			resources.ApplyResources(this.barButtonItem9, "barButtonItem9");
			this.barButtonItem9.Id = 97;
			this.barButtonItem9.Name = "barButtonItem9";
			// 
			// helpBarButtonItem
			// 
			resources.ApplyResources(this.helpBarButtonItem, "helpBarButtonItem");
			this.helpBarButtonItem.Id = 101;
			this.helpBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("helpBarButtonItem.ImageOptions.ImageIndex")));
			this.helpBarButtonItem.Name = "helpBarButtonItem";
			this.helpBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.helpBarButtonItem_ItemClick);
			// 
			// undoBarButtonItem
			// 
			resources.ApplyResources(this.undoBarButtonItem, "undoBarButtonItem");
			this.undoBarButtonItem.Id = 102;
			this.undoBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("undoBarButtonItem.ImageOptions.LargeImageIndex")));
			this.undoBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
			this.undoBarButtonItem.Name = "undoBarButtonItem";
			this.undoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.undoBarButtonItem_ItemClick);
			// 
			// redoBarButtonItem
			// 
			resources.ApplyResources(this.redoBarButtonItem, "redoBarButtonItem");
			this.redoBarButtonItem.Id = 103;
			this.redoBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("redoBarButtonItem.ImageOptions.LargeImageIndex")));
			this.redoBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
			this.redoBarButtonItem.Name = "redoBarButtonItem";
			this.redoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.redoBarButtonItem_ItemClick);
			// 
			// barButtonGroup3
			// 
			resources.ApplyResources(this.barButtonGroup3, "barButtonGroup3");
			this.barButtonGroup3.Id = 104;
			this.barButtonGroup3.Name = "barButtonGroup3";
			// 
			// barButtonGroup4
			// 
			resources.ApplyResources(this.barButtonGroup4, "barButtonGroup4");
			this.barButtonGroup4.Id = 105;
			this.barButtonGroup4.Name = "barButtonGroup4";
			// 
			// barButtonGroup5
			// 
			resources.ApplyResources(this.barButtonGroup5, "barButtonGroup5");
			this.barButtonGroup5.Id = 106;
			this.barButtonGroup5.Name = "barButtonGroup5";
			// 
			// barButtonGroup6
			// 
			resources.ApplyResources(this.barButtonGroup6, "barButtonGroup6");
			this.barButtonGroup6.Id = 107;
			this.barButtonGroup6.Name = "barButtonGroup6";
			// 
			// barButtonGroup7
			// 
			resources.ApplyResources(this.barButtonGroup7, "barButtonGroup7");
			this.barButtonGroup7.Id = 108;
			this.barButtonGroup7.Name = "barButtonGroup7";
			// 
			// barButtonItem10
			// 
			resources.ApplyResources(this.barButtonItem10, "barButtonItem10");
			this.barButtonItem10.Id = 109;
			this.barButtonItem10.Name = "barButtonItem10";
			// 
			// removeUnusedBarButtonItem
			// 
			resources.ApplyResources(this.removeUnusedBarButtonItem, "removeUnusedBarButtonItem");
			this.removeUnusedBarButtonItem.Id = 110;
			this.removeUnusedBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("removeUnusedBarButtonItem.ImageOptions.ImageIndex")));
			this.removeUnusedBarButtonItem.Name = "removeUnusedBarButtonItem";
			this.removeUnusedBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeUnusedBarButtonItem_ItemClick);
			// 
			// reviewModeBarButtonItem
			// 
			resources.ApplyResources(this.reviewModeBarButtonItem, "reviewModeBarButtonItem");
			this.reviewModeBarButtonItem.Id = 111;
			this.reviewModeBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("reviewModeBarButtonItem.ImageOptions.ImageIndex")));
			this.reviewModeBarButtonItem.Name = "reviewModeBarButtonItem";
			this.reviewModeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.reviewModeBarButtonItem_ItemClick);
			// 
			// licenseBarButtonItem
			// 
			resources.ApplyResources(this.licenseBarButtonItem, "licenseBarButtonItem");
			this.licenseBarButtonItem.Id = 112;
			this.licenseBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("licenseBarButtonItem.ImageOptions.LargeImageIndex")));
			this.licenseBarButtonItem.Name = "licenseBarButtonItem";
			this.licenseBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.licenseBarButtonItem_ItemClick);
			// 
			// barButtonItem11
			// 
			resources.ApplyResources(this.barButtonItem11, "barButtonItem11");
			this.barButtonItem11.Id = 121;
			this.barButtonItem11.Name = "barButtonItem11";
			// 
			// barButtonItem12
			// 
			resources.ApplyResources(this.barButtonItem12, "barButtonItem12");
			this.barButtonItem12.Id = 122;
			this.barButtonItem12.Name = "barButtonItem12";
			// 
			// barButtonItem13
			// 
			resources.ApplyResources(this.barButtonItem13, "barButtonItem13");
			this.barButtonItem13.Id = 130;
			this.barButtonItem13.Name = "barButtonItem13";
			// 
			// barButtonItem14
			// 
			resources.ApplyResources(this.barButtonItem14, "barButtonItem14");
			this.barButtonItem14.Id = 131;
			this.barButtonItem14.Name = "barButtonItem14";
			// 
			// fontSizeBarSubItem
			// 
			resources.ApplyResources(this.fontSizeBarSubItem, "fontSizeBarSubItem");
			this.fontSizeBarSubItem.Id = 136;
			this.fontSizeBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("fontSizeBarSubItem.ImageOptions.ImageIndex")));
			this.fontSizeBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.increaseFontBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.decreaseFontBarButtonItem)});
			this.fontSizeBarSubItem.Name = "fontSizeBarSubItem";
			// 
			// increaseFontBarButtonItem
			// 
			resources.ApplyResources(this.increaseFontBarButtonItem, "increaseFontBarButtonItem");
			this.increaseFontBarButtonItem.Id = 137;
			this.increaseFontBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("increaseFontBarButtonItem.ImageOptions.ImageIndex")));
			this.increaseFontBarButtonItem.Name = "increaseFontBarButtonItem";
			this.increaseFontBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.increaseFontBarButtonItem_ItemClick);
			// 
			// decreaseFontBarButtonItem
			// 
			resources.ApplyResources(this.decreaseFontBarButtonItem, "decreaseFontBarButtonItem");
			this.decreaseFontBarButtonItem.Id = 138;
			this.decreaseFontBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("decreaseFontBarButtonItem.ImageOptions.ImageIndex")));
			this.decreaseFontBarButtonItem.Name = "decreaseFontBarButtonItem";
			this.decreaseFontBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.decreaseFontBarButtonItem_ItemClick);
			// 
			// swapLocalesBarButtonItem
			// 
			resources.ApplyResources(this.swapLocalesBarButtonItem, "swapLocalesBarButtonItem");
			this.swapLocalesBarButtonItem.Id = 139;
			this.swapLocalesBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("swapLocalesBarButtonItem.ImageOptions.ImageIndex")));
			this.swapLocalesBarButtonItem.Name = "swapLocalesBarButtonItem";
			this.swapLocalesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.swapLocalesBarButtonItem_ItemClick);
			// 
			// settingsBarButtonItem
			// 
			resources.ApplyResources(this.settingsBarButtonItem, "settingsBarButtonItem");
			this.settingsBarButtonItem.Id = 141;
			this.settingsBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("settingsBarButtonItem.ImageOptions.ImageIndex")));
			this.settingsBarButtonItem.Name = "settingsBarButtonItem";
			this.settingsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.settingsBarButtonItem_ItemClick);
			// 
			// machineTranslationBarButtonItem
			// 
			resources.ApplyResources(this.machineTranslationBarButtonItem, "machineTranslationBarButtonItem");
			this.machineTranslationBarButtonItem.Id = 143;
			this.machineTranslationBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("machineTranslationBarButtonItem.ImageOptions.LargeImageIndex")));
			this.machineTranslationBarButtonItem.Name = "machineTranslationBarButtonItem";
			this.machineTranslationBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.googleTranslateBarButtonItem_ItemClick);
			// 
			// translationMemoryTranslateBarButtonItem
			// 
			resources.ApplyResources(this.translationMemoryTranslateBarButtonItem, "translationMemoryTranslateBarButtonItem");
			this.translationMemoryTranslateBarButtonItem.Id = 145;
			this.translationMemoryTranslateBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("translationMemoryTranslateBarButtonItem.ImageOptions.LargeImageIndex")));
			this.translationMemoryTranslateBarButtonItem.Name = "translationMemoryTranslateBarButtonItem";
			this.translationMemoryTranslateBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.translationMemoryTranslateBarButtonItem_ItemClick);
			// 
			// createTranslationMemoryBarButtonItem
			// 
			resources.ApplyResources(this.createTranslationMemoryBarButtonItem, "createTranslationMemoryBarButtonItem");
			this.createTranslationMemoryBarButtonItem.Id = 146;
			this.createTranslationMemoryBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("createTranslationMemoryBarButtonItem.ImageOptions.ImageIndex")));
			this.createTranslationMemoryBarButtonItem.Name = "createTranslationMemoryBarButtonItem";
			this.createTranslationMemoryBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.createTranslationMemoryBarButtonItem_ItemClick);
			// 
			// editTranslationMemoryButtonItem
			// 
			resources.ApplyResources(this.editTranslationMemoryButtonItem, "editTranslationMemoryButtonItem");
			this.editTranslationMemoryButtonItem.Id = 147;
			this.editTranslationMemoryButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("editTranslationMemoryButtonItem.ImageOptions.ImageIndex")));
			this.editTranslationMemoryButtonItem.Name = "editTranslationMemoryButtonItem";
			this.editTranslationMemoryButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editTranslationMemoryButtonItem_ItemClick);
			// 
			// openTranslationMemoryBarButtonItem
			// 
			resources.ApplyResources(this.openTranslationMemoryBarButtonItem, "openTranslationMemoryBarButtonItem");
			this.openTranslationMemoryBarButtonItem.Id = 148;
			this.openTranslationMemoryBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("openTranslationMemoryBarButtonItem.ImageOptions.LargeImageIndex")));
			this.openTranslationMemoryBarButtonItem.Name = "openTranslationMemoryBarButtonItem";
			this.openTranslationMemoryBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openTranslationMemoryBarButtonItem_ItemClick);
			// 
			// exportTMBarButtonItem
			// 
			resources.ApplyResources(this.exportTMBarButtonItem, "exportTMBarButtonItem");
			this.exportTMBarButtonItem.Id = 149;
			this.exportTMBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("exportTMBarButtonItem.ImageOptions.LargeImageIndex")));
			this.exportTMBarButtonItem.Name = "exportTMBarButtonItem";
			this.exportTMBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportTMBarButtonItem_ItemClick);
			// 
			// spellCheckingCheckItem
			// 
			resources.ApplyResources(this.spellCheckingCheckItem, "spellCheckingCheckItem");
			this.spellCheckingCheckItem.Id = 157;
			this.spellCheckingCheckItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("spellCheckingCheckItem.ImageOptions.LargeImageIndex")));
			this.spellCheckingCheckItem.Name = "spellCheckingCheckItem";
			this.spellCheckingCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.spellCheckingCheckItem_CheckedChanged);
			// 
			// barButtonItem17
			// 
			resources.ApplyResources(this.barButtonItem17, "barButtonItem17");
			this.barButtonItem17.Id = 159;
			this.barButtonItem17.Name = "barButtonItem17";
			// 
			// barButtonItem18
			// 
			resources.ApplyResources(this.barButtonItem18, "barButtonItem18");
			this.barButtonItem18.Id = 160;
			this.barButtonItem18.Name = "barButtonItem18";
			// 
			// exportFileBarButtonItem
			// 
			resources.ApplyResources(this.exportFileBarButtonItem, "exportFileBarButtonItem");
			this.exportFileBarButtonItem.Id = 161;
			this.exportFileBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("exportFileBarButtonItem.ImageOptions.ImageIndex")));
			this.exportFileBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("exportFileBarButtonItem.ImageOptions.LargeImageIndex")));
			this.exportFileBarButtonItem.Name = "exportFileBarButtonItem";
			this.exportFileBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportFileBarButtonItem_ItemClick);
			// 
			// importFileBarButtonItem
			// 
			resources.ApplyResources(this.importFileBarButtonItem, "importFileBarButtonItem");
			this.importFileBarButtonItem.Id = 162;
			this.importFileBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("importFileBarButtonItem.ImageOptions.ImageIndex")));
			this.importFileBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("importFileBarButtonItem.ImageOptions.LargeImageIndex")));
			this.importFileBarButtonItem.Name = "importFileBarButtonItem";
			this.importFileBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importFileBarButtonItem_ItemClick);
			// 
			// statisticsBarButtonItem
			// 
			resources.ApplyResources(this.statisticsBarButtonItem, "statisticsBarButtonItem");
			this.statisticsBarButtonItem.Id = 164;
			this.statisticsBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("statisticsBarButtonItem.ImageOptions.ImageIndex")));
			this.statisticsBarButtonItem.Name = "statisticsBarButtonItem";
			this.statisticsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.statisticsBarButtonItem_ItemClick);
			// 
			// saveLayoutBarButtonItem
			// 
			resources.ApplyResources(this.saveLayoutBarButtonItem, "saveLayoutBarButtonItem");
			this.saveLayoutBarButtonItem.Id = 165;
			this.saveLayoutBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("saveLayoutBarButtonItem.ImageOptions.ImageIndex")));
			this.saveLayoutBarButtonItem.Name = "saveLayoutBarButtonItem";
			this.saveLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveLayoutBarButtonItem_ItemClick);
			// 
			// layoutBarSubItem
			// 
			resources.ApplyResources(this.layoutBarSubItem, "layoutBarSubItem");
			this.layoutBarSubItem.Id = 166;
			this.layoutBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutBarSubItem.ImageOptions.ImageIndex")));
			this.layoutBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.saveLayoutBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.resetLayoutBarButtonItem)});
			this.layoutBarSubItem.Name = "layoutBarSubItem";
			// 
			// resetLayoutBarButtonItem
			// 
			resources.ApplyResources(this.resetLayoutBarButtonItem, "resetLayoutBarButtonItem");
			this.resetLayoutBarButtonItem.Id = 167;
			this.resetLayoutBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("resetLayoutBarButtonItem.ImageOptions.ImageIndex")));
			this.resetLayoutBarButtonItem.Name = "resetLayoutBarButtonItem";
			this.resetLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resetLayoutBarButtonItem_ItemClick);
			// 
			// createTranslationJobBarButtonItem
			// 
			resources.ApplyResources(this.createTranslationJobBarButtonItem, "createTranslationJobBarButtonItem");
			this.createTranslationJobBarButtonItem.Id = 168;
			this.createTranslationJobBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("createTranslationJobBarButtonItem.ImageOptions.LargeImageIndex")));
			this.createTranslationJobBarButtonItem.Name = "createTranslationJobBarButtonItem";
			this.createTranslationJobBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.createTranslationJobBarButtonItem_ItemClick);
			// 
			// manageTranslationJobsBarButtonItem
			// 
			resources.ApplyResources(this.manageTranslationJobsBarButtonItem, "manageTranslationJobsBarButtonItem");
			this.manageTranslationJobsBarButtonItem.Id = 169;
			this.manageTranslationJobsBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("manageTranslationJobsBarButtonItem.ImageOptions.LargeImageIndex")));
			this.manageTranslationJobsBarButtonItem.Name = "manageTranslationJobsBarButtonItem";
			this.manageTranslationJobsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.manageTranslationJobsBarButtonItem_ItemClick);
			// 
			// receiveTranslationBarButtonItem
			// 
			resources.ApplyResources(this.receiveTranslationBarButtonItem, "receiveTranslationBarButtonItem");
			this.receiveTranslationBarButtonItem.Id = 170;
			this.receiveTranslationBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("receiveTranslationBarButtonItem.ImageOptions.LargeImageIndex")));
			this.receiveTranslationBarButtonItem.Name = "receiveTranslationBarButtonItem";
			this.receiveTranslationBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.receiveTranslationBarButtonItem_ItemClick);
			// 
			// legacyImportBarButtonItem
			// 
			resources.ApplyResources(this.legacyImportBarButtonItem, "legacyImportBarButtonItem");
			this.legacyImportBarButtonItem.Id = 171;
			this.legacyImportBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("legacyImportBarButtonItem.ImageOptions.LargeImageIndex")));
			this.legacyImportBarButtonItem.Name = "legacyImportBarButtonItem";
			this.legacyImportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legacyImportBarButtonItem_ItemClick);
			// 
			// barStaticItem1
			// 
			resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
			this.barStaticItem1.Id = 172;
			this.barStaticItem1.Name = "barStaticItem1";
			// 
			// barButtonItem20
			// 
			resources.ApplyResources(this.barButtonItem20, "barButtonItem20");
			this.barButtonItem20.Id = 173;
			this.barButtonItem20.Name = "barButtonItem20";
			// 
			// exportTMXBarButtonItem
			// 
			resources.ApplyResources(this.exportTMXBarButtonItem, "exportTMXBarButtonItem");
			this.exportTMXBarButtonItem.Id = 174;
			this.exportTMXBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("exportTMXBarButtonItem.ImageOptions.LargeImageIndex")));
			this.exportTMXBarButtonItem.Name = "exportTMXBarButtonItem";
			this.exportTMXBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportTMXBarButtonItem_ItemClick);
			// 
			// importTMXBarButtonItem
			// 
			resources.ApplyResources(this.importTMXBarButtonItem, "importTMXBarButtonItem");
			this.importTMXBarButtonItem.Id = 175;
			this.importTMXBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("importTMXBarButtonItem.ImageOptions.LargeImageIndex")));
			this.importTMXBarButtonItem.Name = "importTMXBarButtonItem";
			this.importTMXBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importTMXBarButtonItem_ItemClick);
			// 
			// formPreviewBarButtonItem
			// 
			resources.ApplyResources(this.formPreviewBarButtonItem, "formPreviewBarButtonItem");
			this.formPreviewBarButtonItem.Id = 177;
			this.formPreviewBarButtonItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("formPreviewBarButtonItem.ImageOptions.LargeImageIndex")));
			this.formPreviewBarButtonItem.Name = "formPreviewBarButtonItem";
			this.formPreviewBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.formPreviewBarButtonItem_ItemClick);
			// 
			// stringExtractorBarButtonItem
			// 
			resources.ApplyResources(this.stringExtractorBarButtonItem, "stringExtractorBarButtonItem");
			this.stringExtractorBarButtonItem.Id = 176;
			this.stringExtractorBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("stringExtractorBarButtonItem.ImageOptions.ImageIndex")));
			this.stringExtractorBarButtonItem.Name = "stringExtractorBarButtonItem";
			this.stringExtractorBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.stringExtractorBarButtonItem_ItemClick);
			// 
			// copyToLocaleBarButtonItem
			// 
			resources.ApplyResources(this.copyToLocaleBarButtonItem, "copyToLocaleBarButtonItem");
			this.copyToLocaleBarButtonItem.Id = 178;
			this.copyToLocaleBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("copyToLocaleBarButtonItem.ImageOptions.Image")));
			this.copyToLocaleBarButtonItem.Name = "copyToLocaleBarButtonItem";
			this.copyToLocaleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyLocaleBarButtonItem_ItemClick);
			// 
			// angularBuildBarButtonItem
			// 
			resources.ApplyResources(this.angularBuildBarButtonItem, "angularBuildBarButtonItem");
			this.angularBuildBarButtonItem.Enabled = false;
			this.angularBuildBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.angularBuildBarButtonItem.Id = 179;
			this.angularBuildBarButtonItem.ImageOptions.Image = global::Babylon.Properties.Resources.angular_logo;
			this.angularBuildBarButtonItem.ImageOptions.LargeImage = global::Babylon.Properties.Resources.angular_logo;
			this.angularBuildBarButtonItem.Name = "angularBuildBarButtonItem";
			this.angularBuildBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.angularBuildBarButtonItem_ItemClick);
			// 
			// barButtonItemExportXliff
			// 
			resources.ApplyResources(this.barButtonItemExportXliff, "barButtonItemExportXliff");
			this.barButtonItemExportXliff.Id = 180;
			this.barButtonItemExportXliff.ImageOptions.Image = global::Babylon.Properties.Resources.export1;
			this.barButtonItemExportXliff.Name = "barButtonItemExportXliff";
			this.barButtonItemExportXliff.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.barButtonItemExportXliff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportXliff_ItemClick);
			// 
			// barButtonItemImportXliff
			// 
			resources.ApplyResources(this.barButtonItemImportXliff, "barButtonItemImportXliff");
			this.barButtonItemImportXliff.Id = 181;
			this.barButtonItemImportXliff.ImageOptions.Image = global::Babylon.Properties.Resources.import2;
			this.barButtonItemImportXliff.Name = "barButtonItemImportXliff";
			this.barButtonItemImportXliff.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.barButtonItemImportXliff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportXliff_ItemClick);
			// 
			// mainRibbonPage
			// 
			this.mainRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.solutionRibbonPageGroup,
            this.editRibbonPageGroup,
            this.localizationRibbonPageGroup,
            this.projectRibbonPageGroup,
            this.toolsRibbonPageGroup,
            this.viewRibbonPageGroup,
            this.licenseRibbonPageGroup});
			this.mainRibbonPage.KeyTip = "-";
			this.mainRibbonPage.Name = "mainRibbonPage";
			resources.ApplyResources(this.mainRibbonPage, "mainRibbonPage");
			// 
			// solutionRibbonPageGroup
			// 
			this.solutionRibbonPageGroup.ItemLinks.Add(this.newBarButtonItem);
			this.solutionRibbonPageGroup.ItemLinks.Add(this.openBarButtonItem);
			this.solutionRibbonPageGroup.ItemLinks.Add(this.saveBarButtonItem);
			this.solutionRibbonPageGroup.KeyTip = "-";
			this.solutionRibbonPageGroup.Name = "solutionRibbonPageGroup";
			this.solutionRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.solutionRibbonPageGroup, "solutionRibbonPageGroup");
			// 
			// editRibbonPageGroup
			// 
			this.editRibbonPageGroup.ItemLinks.Add(this.undoBarButtonItem);
			this.editRibbonPageGroup.ItemLinks.Add(this.redoBarButtonItem);
			this.editRibbonPageGroup.ItemLinks.Add(this.findBarButtonItem, true);
			this.editRibbonPageGroup.ItemLinks.Add(this.spellCheckingCheckItem, true);
			this.editRibbonPageGroup.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.editRibbonPageGroup.Name = "editRibbonPageGroup";
			this.editRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.editRibbonPageGroup, "editRibbonPageGroup");
			// 
			// localizationRibbonPageGroup
			// 
			this.localizationRibbonPageGroup.ItemLinks.Add(this.barSubItem1);
			this.localizationRibbonPageGroup.ItemLinks.Add(this.statusBarEditItem);
			this.localizationRibbonPageGroup.KeyTip = "-";
			this.localizationRibbonPageGroup.Name = "localizationRibbonPageGroup";
			this.localizationRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.localizationRibbonPageGroup, "localizationRibbonPageGroup");
			// 
			// projectRibbonPageGroup
			// 
			this.projectRibbonPageGroup.ItemLinks.Add(this.verifyBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.updateBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.generateBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.angularBuildBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.synchBarButtonItem, true);
			this.projectRibbonPageGroup.ItemLinks.Add(this.solutionPropertiesBarButtonItem);
			this.projectRibbonPageGroup.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.projectRibbonPageGroup.Name = "projectRibbonPageGroup";
			this.projectRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.projectRibbonPageGroup, "projectRibbonPageGroup");
			// 
			// toolsRibbonPageGroup
			// 
			this.toolsRibbonPageGroup.ItemLinks.Add(this.formPreviewBarButtonItem, true);
			this.toolsRibbonPageGroup.ItemLinks.Add(this.reviewModeBarButtonItem, true);
			this.toolsRibbonPageGroup.ItemLinks.Add(this.stringExtractorBarButtonItem);
			this.toolsRibbonPageGroup.ItemLinks.Add(this.removeUnusedBarButtonItem);
			this.toolsRibbonPageGroup.ItemLinks.Add(this.statisticsBarButtonItem, true);
			this.toolsRibbonPageGroup.ItemLinks.Add(this.swapLocalesBarButtonItem);
			this.toolsRibbonPageGroup.ItemLinks.Add(this.copyToLocaleBarButtonItem);
			this.toolsRibbonPageGroup.KeyTip = "-";
			this.toolsRibbonPageGroup.Name = "toolsRibbonPageGroup";
			this.toolsRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.toolsRibbonPageGroup, "toolsRibbonPageGroup");
			// 
			// viewRibbonPageGroup
			// 
			this.viewRibbonPageGroup.ItemLinks.Add(this.translationStatusBackcolorsBarCheckItem);
			this.viewRibbonPageGroup.ItemLinks.Add(this.qualityStatusColorsBarCheckItem);
			this.viewRibbonPageGroup.ItemLinks.Add(this.horizontalScrollBarCheckItem, true);
			this.viewRibbonPageGroup.ItemLinks.Add(this.layoutBarSubItem);
			this.viewRibbonPageGroup.ItemLinks.Add(this.fontSizeBarSubItem, true);
			this.viewRibbonPageGroup.ItemLinks.Add(this.windowsBarSubItem);
			this.viewRibbonPageGroup.KeyTip = "-";
			this.viewRibbonPageGroup.Name = "viewRibbonPageGroup";
			this.viewRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.viewRibbonPageGroup, "viewRibbonPageGroup");
			// 
			// licenseRibbonPageGroup
			// 
			this.licenseRibbonPageGroup.ItemLinks.Add(this.licenseBarButtonItem);
			this.licenseRibbonPageGroup.KeyTip = "-";
			this.licenseRibbonPageGroup.Name = "licenseRibbonPageGroup";
			this.licenseRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.licenseRibbonPageGroup, "licenseRibbonPageGroup");
			// 
			// autoTranslationRibbonPage
			// 
			this.autoTranslationRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.translateRibbonPageGroup,
            this.translationMemoryPageGroup});
			this.autoTranslationRibbonPage.Name = "autoTranslationRibbonPage";
			resources.ApplyResources(this.autoTranslationRibbonPage, "autoTranslationRibbonPage");
			// 
			// translateRibbonPageGroup
			// 
			this.translateRibbonPageGroup.AllowTextClipping = false;
			this.translateRibbonPageGroup.ItemLinks.Add(this.machineTranslationBarButtonItem);
			this.translateRibbonPageGroup.Name = "translateRibbonPageGroup";
			this.translateRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.translateRibbonPageGroup, "translateRibbonPageGroup");
			// 
			// translationMemoryPageGroup
			// 
			this.translationMemoryPageGroup.ItemLinks.Add(this.translationMemoryTranslateBarButtonItem);
			this.translationMemoryPageGroup.ItemLinks.Add(this.openTranslationMemoryBarButtonItem, true);
			this.translationMemoryPageGroup.ItemLinks.Add(this.exportTMBarButtonItem);
			this.translationMemoryPageGroup.ItemLinks.Add(this.createTranslationMemoryBarButtonItem, true);
			this.translationMemoryPageGroup.ItemLinks.Add(this.editTranslationMemoryButtonItem);
			this.translationMemoryPageGroup.ItemLinks.Add(this.exportTMXBarButtonItem, true);
			this.translationMemoryPageGroup.ItemLinks.Add(this.importTMXBarButtonItem);
			this.translationMemoryPageGroup.Name = "translationMemoryPageGroup";
			this.translationMemoryPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.translationMemoryPageGroup, "translationMemoryPageGroup");
			// 
			// outsourcingRibbonPage
			// 
			this.outsourcingRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.translationJobsRibbonPageGroup,
            this.ExportImportPageGroup});
			this.outsourcingRibbonPage.Name = "outsourcingRibbonPage";
			resources.ApplyResources(this.outsourcingRibbonPage, "outsourcingRibbonPage");
			// 
			// translationJobsRibbonPageGroup
			// 
			this.translationJobsRibbonPageGroup.ItemLinks.Add(this.createTranslationJobBarButtonItem);
			this.translationJobsRibbonPageGroup.ItemLinks.Add(this.manageTranslationJobsBarButtonItem);
			this.translationJobsRibbonPageGroup.ItemLinks.Add(this.receiveTranslationBarButtonItem);
			this.translationJobsRibbonPageGroup.Name = "translationJobsRibbonPageGroup";
			this.translationJobsRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.translationJobsRibbonPageGroup, "translationJobsRibbonPageGroup");
			// 
			// ExportImportPageGroup
			// 
			this.ExportImportPageGroup.ItemLinks.Add(this.exportFileBarButtonItem);
			this.ExportImportPageGroup.ItemLinks.Add(this.importFileBarButtonItem);
			this.ExportImportPageGroup.ItemLinks.Add(this.legacyImportBarButtonItem, true);
			this.ExportImportPageGroup.ItemLinks.Add(this.barButtonItemExportXliff, true);
			this.ExportImportPageGroup.ItemLinks.Add(this.barButtonItemImportXliff);
			this.ExportImportPageGroup.Name = "ExportImportPageGroup";
			resources.ApplyResources(this.ExportImportPageGroup, "ExportImportPageGroup");
			// 
			// repositoryItemCheckEdit3
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
			this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
			// 
			// repositoryItemCheckEdit4
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
			this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
			// 
			// repositoryItemHyperLinkEdit1
			// 
			resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
			this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
			// 
			// repositoryItemPopupContainerEdit1
			// 
			resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
			this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons"))))});
			this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
			// 
			// repositoryItemImageComboBox1
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			// 
			// repositoryItemComboBox1
			// 
			resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// repositoryItemRadioGroup1
			// 
			this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items"), resources.GetString("repositoryItemRadioGroup1.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items2"), resources.GetString("repositoryItemRadioGroup1.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items4"), resources.GetString("repositoryItemRadioGroup1.Items5"))});
			this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
			// 
			// repositoryItemLookUpEdit1
			// 
			resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			// 
			// repositoryItemTextEdit1
			// 
			resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// repositoryItemButtonEdit1
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			// 
			// repositoryItemButtonEdit2
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
			this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
			// 
			// repositoryItemFontEdit1
			// 
			resources.ApplyResources(this.repositoryItemFontEdit1, "repositoryItemFontEdit1");
			this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemFontEdit1.Buttons"))))});
			this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
			// 
			// repositoryItemFontEdit2
			// 
			resources.ApplyResources(this.repositoryItemFontEdit2, "repositoryItemFontEdit2");
			this.repositoryItemFontEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemFontEdit2.Buttons"))))});
			this.repositoryItemFontEdit2.Name = "repositoryItemFontEdit2";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.bsl";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			this.openFileDialog.RestoreDirectory = true;
			// 
			// barEditItem4
			// 
			resources.ApplyResources(this.barEditItem4, "barEditItem4");
			this.barEditItem4.Edit = this.repositoryItemCheckEdit4;
			this.barEditItem4.Id = 28;
			this.barEditItem4.Name = "barEditItem4";
			// 
			// barEditItem3
			// 
			resources.ApplyResources(this.barEditItem3, "barEditItem3");
			this.barEditItem3.Edit = this.repositoryItemCheckEdit3;
			this.barEditItem3.Id = 27;
			this.barEditItem3.Name = "barEditItem3";
			// 
			// mainPanelControl
			// 
			this.mainPanelControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mainPanelControl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.mainPanelControl, "mainPanelControl");
			this.mainPanelControl.Name = "mainPanelControl";
			// 
			// openProjectDialog
			// 
			this.openProjectDialog.DefaultExt = "*.csproj";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.bsl";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			this.saveFileDialog.RestoreDirectory = true;
			// 
			// barButtonItem5
			// 
			resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
			this.barButtonItem5.Id = 37;
			this.barButtonItem5.Name = "barButtonItem5";
			// 
			// barButtonItem6
			// 
			resources.ApplyResources(this.barButtonItem6, "barButtonItem6");
			this.barButtonItem6.Id = 37;
			this.barButtonItem6.Name = "barButtonItem6";
			// 
			// barButtonItem7
			// 
			resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
			this.barButtonItem7.Id = 37;
			this.barButtonItem7.Name = "barButtonItem7";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.findBarButtonItem);
			this.ribbonPageGroup1.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.findBarButtonItem);
			this.ribbonPageGroup2.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
			// 
			// barButtonItem16
			// 
			resources.ApplyResources(this.barButtonItem16, "barButtonItem16");
			this.barButtonItem16.Id = 143;
			this.barButtonItem16.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem16.ImageOptions.LargeImageIndex")));
			this.barButtonItem16.Name = "barButtonItem16";
			// 
			// barButtonItem15
			// 
			resources.ApplyResources(this.barButtonItem15, "barButtonItem15");
			this.barButtonItem15.Id = 143;
			this.barButtonItem15.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem15.ImageOptions.LargeImageIndex")));
			this.barButtonItem15.Name = "barButtonItem15";
			// 
			// translationMemorySaveFileDialog
			// 
			this.translationMemorySaveFileDialog.DefaultExt = "tm";
			resources.ApplyResources(this.translationMemorySaveFileDialog, "translationMemorySaveFileDialog");
			this.translationMemorySaveFileDialog.RestoreDirectory = true;
			// 
			// translationMemoryOpenFileDialog
			// 
			this.translationMemoryOpenFileDialog.DefaultExt = "tm";
			resources.ApplyResources(this.translationMemoryOpenFileDialog, "translationMemoryOpenFileDialog");
			// 
			// barSubItem2
			// 
			resources.ApplyResources(this.barSubItem2, "barSubItem2");
			this.barSubItem2.Id = 70;
			this.barSubItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem2.ImageOptions.ImageIndex")));
			this.barSubItem2.Name = "barSubItem2";
			// 
			// persistWindowState
			// 
			this.persistWindowState.AutoRestore = true;
			this.persistWindowState.AutoSave = true;
			this.persistWindowState.Form = this;
			// 
			// barButtonItem19
			// 
			resources.ApplyResources(this.barButtonItem19, "barButtonItem19");
			this.barButtonItem19.Id = 168;
			this.barButtonItem19.Name = "barButtonItem19";
			// 
			// ribbonPageCategory1
			// 
			this.ribbonPageCategory1.Name = "ribbonPageCategory1";
			resources.ApplyResources(this.ribbonPageCategory1, "ribbonPageCategory1");
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainPanelControl);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbonControl);
			this.Name = "MainForm";
			this.Ribbon = this.ribbonControl;
			this.StatusBar = this.ribbonStatusBar;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.resourceItemBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smallRibbonImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bigRibbonImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.openRecentPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemStatusComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.BindingSource resourceItemBindingSource;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.Utils.ImageCollection smallRibbonImageCollection;
		private DevExpress.Utils.ImageCollection bigRibbonImageCollection;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private DevExpress.XtraBars.BarEditItem barEditItem4;
		private DevExpress.XtraBars.BarEditItem barEditItem3;
		private DevExpress.XtraEditors.PanelControl mainPanelControl;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem4;
		private DevExpress.XtraBars.BarCheckItem horizontalScrollBarCheckItem;
		private DevExpress.XtraBars.BarButtonItem openBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem saveBarButtonItem;
		private DevExpress.XtraBars.BarCheckItem captionBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem editMaskBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem emptyBarCheckItem;
		private DevExpress.XtraBars.Ribbon.RibbonPage mainRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup solutionRibbonPageGroup;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup viewRibbonPageGroup;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
		private System.Windows.Forms.OpenFileDialog openProjectDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private DevExpress.XtraBars.BarButtonItem addLocaleBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem removeLocaleBarButtonItem;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup localizationRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem barButtonItem5;
		private DevExpress.XtraBars.BarButtonItem barButtonItem6;
		private DevExpress.XtraBars.BarButtonItem barButtonItem7;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraBars.BarEditItem statusBarEditItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemStatusComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem8;
		private DevExpress.XtraBars.BarCheckItem barCheckItem2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraBars.BarCheckItem qualityStatusColorsBarCheckItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup projectRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem solutionPropertiesBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem synchBarButtonItem;
		private DevExpress.XtraBars.BarCheckItem translationStatusBackcolorsBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem barCheckItem11;
		private DevExpress.XtraBars.BarButtonItem updateBarButtonItem;
		private DevExpress.XtraBars.BarSubItem windowsBarSubItem;
		private DevExpress.XtraBars.BarButtonItem generateBarButtonItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup editRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem findBarButtonItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private DevExpress.XtraBars.BarButtonItem verifyBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.BarButtonItem newVSBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem newBinaryBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem newBarButtonItem;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
		private DevExpress.XtraBars.BarButtonItem newAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem openAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem saveAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem closeAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem exitAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem9;
		private DevExpress.XtraBars.BarButtonItem copyrightBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem helpBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem undoBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem redoBarButtonItem;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup5;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup6;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup7;
		private DevExpress.XtraBars.BarButtonItem barButtonItem10;
		private DevExpress.XtraBars.BarButtonItem removeUnusedBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup toolsRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem reviewModeBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem licenseBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup licenseRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem saveAsAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem barButtonItem11;
		private DevExpress.XtraBars.BarButtonItem barButtonItem12;
		private DevExpress.XtraBars.PopupMenu savePopupMenu;
		private DevExpress.XtraBars.BarButtonItem barButtonItem13;
		private DevExpress.XtraBars.BarButtonItem barButtonItem14;
		private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit2;
		private DevExpress.XtraBars.BarSubItem fontSizeBarSubItem;
		private DevExpress.XtraBars.BarButtonItem increaseFontBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem decreaseFontBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem swapLocalesBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem settingsBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem machineTranslationBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPage autoTranslationRibbonPage;
		private DevExpress.XtraBars.BarButtonItem translationMemoryTranslateBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup translateRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem barButtonItem16;
		private DevExpress.XtraBars.BarButtonItem barButtonItem15;
		private DevExpress.XtraBars.BarButtonItem createTranslationMemoryBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup translationMemoryPageGroup;
		private DevExpress.XtraBars.BarButtonItem editTranslationMemoryButtonItem;
		private DevExpress.XtraBars.BarButtonItem openTranslationMemoryBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem exportTMBarButtonItem;
		private System.Windows.Forms.SaveFileDialog translationMemorySaveFileDialog;
		private System.Windows.Forms.OpenFileDialog translationMemoryOpenFileDialog;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup8;
		private DevExpress.XtraBars.BarStaticItem licenseBarStaticItem;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup9;
		private DevExpress.XtraBars.BarStaticItem translationMemoryBarStaticItem;
		private DevExpress.XtraBars.BarSubItem barSubItem2;
		private DevExpress.XtraBars.BarCheckItem spellCheckingCheckItem;
		private DevExpress.XtraBars.BarButtonItem barButtonItem17;
		private DevExpress.XtraBars.BarButtonItem barButtonItem18;
		private DevExpress.XtraBars.BarButtonItem exportFileBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem importFileBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem statisticsBarButtonItem;
		private Babylon.PersistWindowState.PersistWindowState persistWindowState;
		private DevExpress.XtraBars.BarButtonItem saveLayoutBarButtonItem;
		private DevExpress.XtraBars.BarSubItem layoutBarSubItem;
		private DevExpress.XtraBars.BarButtonItem resetLayoutBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem createTranslationJobBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem manageTranslationJobsBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem receiveTranslationBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPage outsourcingRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup translationJobsRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem barButtonItem19;
		private DevExpress.XtraBars.BarButtonItem legacyImportBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ExportImportPageGroup;
		private DevExpress.XtraBars.PopupMenu openRecentPopupMenu;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem20;
		private DevExpress.XtraBars.BarButtonItem exportTMXBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem importTMXBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem stringExtractorBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem formPreviewBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem copyToLocaleBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem angularBuildBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportXliff;
		private DevExpress.XtraBars.BarButtonItem barButtonItemImportXliff;
		private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory1;
	}
}
