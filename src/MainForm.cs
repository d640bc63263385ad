/*
 * Main ribbon window of the localization editor. Each ribbon and menu handler forwards to a
 * private method. Those methods drive the SolutionManager, TranslationMemoryManager,
 * LicenseManager and DictionaryManager singletons, plus the active IView. Creating or opening a
 * solution builds a LocalizationSolutionView and hosts it in mainPanelControl through
 * BaseControlRequest. The view's SelectionChanged and the solution's HasChanged events are wired
 * back to UpdateControls. UpdateControls recomputes which items are enabled, so it is called again
 * after almost every action that changes the solution, the license or the translation memory.
 * Closing a solution, whether from the menu, a new or open action, Exit or the form closing, goes
 * through CloseSolution, which can prompt to save and can veto the close.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Babylon.LocalizationSolution;
using DevExpress.XtraBars;
using Babylon.TranslationMemory;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Babylon.Common_UI;

namespace Babylon
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Null until the first solution is created or opened, and not cleared by CloseSolution,
		/// which only tears the view down. Handlers that use it directly sit behind ribbon items
		/// that UpdateControls enables only while a solution is open.
		/// </summary>
		private IView _view;
		/// <summary>
		/// Set for the whole of OpenSolution so that a second OpenSolution call arriving on the
		/// same thread returns at once instead of nesting.
		/// </summary>
		private bool _busy;

		#region Constructor and events

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// NewSolution and OpenSolution subscribe this before calling Setup on the view, so the
		/// handler is in place whenever the view asks for mainPanelControl as the control to build
		/// itself on.
		/// </summary>
		private void view_BaseControlRequest(object sender, ViewBaseControlRequestEventArgs e)
		{
			e.Control = mainPanelControl;
		}

		/// <summary>
		/// UpdateControls reads the current selection to decide whether the properties button is
		/// enabled, so it has to run again on every selection change.
		/// </summary>
		private void _view_SelectionChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void newBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			NewSolution();
		}

		private void openBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Passing null makes OpenSolution show the file dialog; the recent-files drop-down
			// calls OpenSolution with a path instead.
			OpenSolution(null);
		}

		private void saveBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Save();
		}

		private void saveAsAppMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			SaveAsSolution();
		}

		private void closeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			CloseSolution();
		}

		private void ExitBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Exit();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// No solution exists yet at load time, so UpdateControls below disables every
			// solution-dependent item; only the page selection, spell-check state and recent list
			// are set up here.
			ribbonControl.SelectedPage = mainRibbonPage;
			// settings
			spellCheckingCheckItem.Checked = Properties.Settings.Default.SpellCheckingEnabled;
			// Assigning Checked can itself raise spellCheckingCheckItem_CheckedChanged, which sets
			// the same flag; this line covers the case where the stored setting equals the item's
			// current state and no event fires.
			DictionaryManager.Instance.Enabled = spellCheckingCheckItem.Checked;
			UpdateRecentSolutionsMenu();
			UpdateControls();
		}

		private void ActiveSolution_OnProjectAdded(object sender, ProjectAddedEventArgs e)
		{
			// Runs the automatic synchronization for just the project that was added rather than
			// for the whole solution.
			PerformSynchronize(e.Project);
		}

		private void Solution_HasChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void addLocaleBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddLocale();
		}

		private void removeLocaleBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			RemoveLocale();
		}

		private void statusBarEditItem_EditValueChanged(object sender, EventArgs e)
		{
			// UpdateStatusBarEditItem clears EditValue to null before refilling the list, and it
			// leaves it null when no solution is open, so this return also keeps the code away
			// from a view that does not exist yet.
			if (statusBarEditItem.EditValue == null)
				return;

			string scope = statusBarEditItem.EditValue.ToString();

			// The all-locales entry maps to an empty scope; any other entry is passed through as
			// is, so picking "de-DE" sets StatusScope to "de-DE".
			if (scope == Properties.Resources.txt_StatusScopeAllLocales)
			{
				scope = "";
			}

			_view.StatusScope = scope;
		}

		private void horizontalScrollBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			_view.EnableHorizontalScrolling = (e.Item as BarCheckItem).Checked;
		}

		private void qualityStatusColorsBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			if (!SolutionManager.Instance.IsSolutionOpen())
				return;

			// The two colour modes are exclusive. Unchecking the other item first raises its
			// handler, which sets None; the assignment that follows then overwrites that with this
			// mode.
			if ((e.Item as BarCheckItem).Checked)
			{
				translationStatusBackcolorsBarCheckItem.Checked = false;
				_view.StatusBackcolor = StatusBackcolor.QualityStatus;
			}
			else
				_view.StatusBackcolor = StatusBackcolor.None;
		}

		private void translationStatusBackcolorsBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// CloseSolution unchecks both colour items after the solution is closed, so this guard
			// makes those programmatic changes leave the view alone.
			if (!SolutionManager.Instance.IsSolutionOpen())
				return;

			if ((e.Item as BarCheckItem).Checked)
			{
				qualityStatusColorsBarCheckItem.Checked = false;
				_view.StatusBackcolor = StatusBackcolor.TranslationStatus;
			}
			else
				_view.StatusBackcolor = StatusBackcolor.None;
		}

		private void synchBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			SynchronizeSolution();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window while a solution is open goes through the same save prompt as the
			// Close command; choosing Cancel there, or a failed save, keeps the window open.
			if (SolutionManager.Instance.IsSolutionOpen())
			{
				if (!CloseSolution())
				{
					e.Cancel = true;
					return;
				}
			}
		}

		private void updateBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UpdateResourceFiles();
		}

		/// <summary>
		/// Tag holds the DockPanel that UpdateWindowMenuItems attached to this generated menu
		/// entry.
		/// </summary>
		private void windowItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			(e.Item.Tag as DevExpress.XtraBars.Docking.DockPanel).Show();
		}

		private void generateBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			GenerateSatelliteAssemblies();
		}

		private void findBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			FindText();
		}

		private void projectPropertiesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenProjectProperties();
		}

		private void verifyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Verify();
		}


		private void copyrightBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowAbout();
		}

		private void helpBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowHelp();
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// The splash dialog is removed only once the main window is actually on screen.
			SplashDlg.Destroy();
			if (SolutionManager.Instance.RequestedSolutionFilename != null)
			{
				// A file requested before the form existed is opened here once, then cleared so it
				// is not opened again.
				OpenSolution(SolutionManager.Instance.RequestedSolutionFilename);
				SolutionManager.Instance.RequestedSolutionFilename = null;
			}

			DictionaryManager.Instance.LoadDictionaries();

			// The demo and expired checks are independent, so both messages can appear one after
			// the other.
			if (LicenseManager.Instance.IsDemo())
			{
				XtraMessageBox.Show(Properties.Resources.txt_DemoLicense, Properties.Resources.txt_Warning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			if (LicenseManager.Instance.IsExpired())
			{
				XtraMessageBox.Show("The trail period has expired! For full access to all features please visit http://www.fenbebex.eu to purchase a full version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void undoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Undo();
		}

		private void redoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Redo();
		}

		private void removeUnusedBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			SearchUnused();
		}

		private void reviewModeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Review();
		}

		private void licenseBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowAbout();
		}

		private void increaseFontBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			_view.IncreaseFontSize();
		}

		private void decreaseFontBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			_view.DecreaseFontSize();
		}

		private void swapLocalesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			SwapLocales();
		}

		private void copyLocaleBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.CopyToLocale();
		}

		private void settingsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			EditSettings();
		}

		/// <summary>
		/// Turns off the ribbon's right-click customization menu entirely.
		/// </summary>
		private void ribbonControl_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
		{
			e.ShowCustomizationMenu = false;
		}

		private void googleTranslateBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			GoogleAutoTranslate();
		}

		private void createTranslationMemoryBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			CreateTranslationMemory();
		}

		private void openTranslationMemoryBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenTranslationMemory();
		}

		private void exportTMBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportToTranslationMemory();
		}

		private void exportTMXBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportToTranslationMemoryExchange();
		}

		private void importTMXBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ImportFromTranslationMemoryExchange();
		}

		private void editTranslationMemoryButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			EditTranslationMemory();
		}

		private void translationMemoryTranslateBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			AutoTranslateWithTM();
		}

		private void spellCheckingCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// Keeps the dictionary manager, the persisted setting and the open view in step. This
			// handler can also run when Load or EditSettings assigns Checked before any view
			// exists, hence the null test on _view.
			DictionaryManager.Instance.Enabled = spellCheckingCheckItem.Checked;
			Properties.Settings.Default.SpellCheckingEnabled = spellCheckingCheckItem.Checked;
			Properties.Settings.Default.Save();
			if (_view != null)
				_view.SpellCheckingEnabled = spellCheckingCheckItem.Checked;
		}

		private void exportFileBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportToFile(ImportExportFileType.Excel);
		}

		private void importFileBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ImportFromFile(ImportExportFileType.Excel);
		}

		private void statisticsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowStatistics();
		}

		private void saveLayoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			SaveLayout();
		}

		private void resetLayoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ResetLayout();
		}

		private void createTranslationJobBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			CreateTranslationJob();
		}

		private void manageTranslationJobsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ManageTranslationJobs();
		}

		private void receiveTranslationBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ReceiveTranslationJob();
		}

		private void legacyImportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ImportFromProjectDlg();
		}

		private void recentPopupMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Tag is the full path stored by UpdateRecentSolutionsMenu, which is also shown as the
			// caption.
			OpenSolution(e.Item.Tag.ToString());
		}

		private void recentPopupMenuClearList_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The menu is rebuilt at once so the removed entries disappear; the clear command
			// itself is always re-added.
			RecentSolutionsList.Clear();
			UpdateRecentSolutionsMenu();
		}

		private void stringExtractorBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			StringExtractor();
		}

		#endregion

		#region Updates

		/// <summary>
		/// Recomputes the enabled and visible state of every command from four inputs: whether a
		/// solution is open, the license edition, whether the solution is a translation package,
		/// and the translation memory state. The status bar captions are set here as well. It is
		/// safe to call with no solution open because every use of the solution or the view is
		/// guarded by solutionOpen first.
		/// </summary>
		private void UpdateControls()
		{
			bool solutionOpen = SolutionManager.Instance.IsSolutionOpen();
			LocalizationSolution.LocalizationSolution solution = SolutionManager.Instance.ActiveSolution;

			bool projectSelected = false;
			bool solutionSelected = false;

			if (solutionOpen)
			{
				// The selection tells the solution node apart from a project node. Project set
				// with no file means a project node is selected; both null means the solution node
				// is selected. A selected resource file sets neither flag, which disables the
				// properties button.
				ProjectAndFilePath selection = _view.GetSelectedProjectAndResourceName();
				projectSelected = selection.Project != null && selection.Filepath == null;
				solutionSelected = selection.Project == null && selection.Filepath == null;
			}

			bool translatorEdition = LicenseManager.Instance.IsTranslatorEdition();
			bool isDemo = LicenseManager.Instance.IsDemo();
			// The ternary avoids touching ActiveSolution when nothing is open.
			bool isPackage = solutionOpen ? SolutionManager.Instance.ActiveSolution.IsTranslationPackage : false;

			if (solutionOpen)
			{
				// The application caption is the same in both branches; only the document caption
				// changes between the solution's file name and none.
				ribbonControl.ApplicationCaption = Properties.Resources.txt_ApplicationName;
				ribbonControl.ApplicationDocumentCaption = solution.Filename;
			}
			else
			{
				ribbonControl.ApplicationCaption = Properties.Resources.txt_ApplicationName;
				ribbonControl.ApplicationDocumentCaption = null;
			}

			// Application menu
			closeAppMenuBarButtonItem.Enabled = solutionOpen;
			// Solution barbutton items
			saveBarButtonItem.Enabled = solutionOpen && SolutionManager.Instance.ActiveSolution.Changed;
			saveAsAppMenuBarButtonItem.Enabled = solutionOpen;
			// Save popup menu
			saveAppMenuBarButtonItem.Enabled = saveBarButtonItem.Enabled;
			addLocaleBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			removeLocaleBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			statusBarEditItem.Enabled = solutionOpen;
			layoutBarSubItem.Enabled = solutionOpen;
			horizontalScrollBarCheckItem.Enabled = solutionOpen;
			qualityStatusColorsBarCheckItem.Enabled = solutionOpen;
			translationStatusBackcolorsBarCheckItem.Enabled = solutionOpen;
			synchBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			updateBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			verifyBarButtonItem.Enabled = solutionOpen;
			// && stops at solutionOpen, so solution.ContainsVSProject() is only reached when a
			// solution exists.
			generateBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage && solution.ContainsVSProject();
			solutionPropertiesBarButtonItem.Enabled = solutionOpen && (solutionSelected || projectSelected) && !isPackage;
			exportFileBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			importFileBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			legacyImportBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			barButtonItemExportXliff.Enabled = solutionOpen && !translatorEdition && !isPackage;
			barButtonItemImportXliff.Enabled = solutionOpen && !translatorEdition && !isPackage;

			findBarButtonItem.Enabled = solutionOpen;
			// Creating a new solution is independent of whether one is open; it is only blocked in
			// the translator edition.
			newBarButtonItem.Enabled = !translatorEdition;
			// Application menu
			newAppMenuBarButtonItem.Enabled = newBarButtonItem.Enabled;

			// Undo and redo ask the view, which exists only while a solution is open.
			undoBarButtonItem.Enabled = solutionOpen ? _view.CanUndo() : false;
			redoBarButtonItem.Enabled = solutionOpen ? _view.CanRedo() : false;
			removeUnusedBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage && solution.ContainsVSProject();
			stringExtractorBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage && solution.ContainsVSProject();
			// Not translation package
			swapLocalesBarButtonItem.Enabled = solutionOpen && !translatorEdition && !isPackage;
			copyToLocaleBarButtonItem.Enabled = solutionOpen;
			reviewModeBarButtonItem.Enabled = solutionOpen;
			// Only show/enable machine translation for valid translation package or solution
			machineTranslationBarButtonItem.Enabled = solutionOpen && (!isPackage || solution.TranslationJobs[0].AllowMachineTranslation);

			// The license group is shown only for a full edition that is neither a demo nor
			// licensed. The button inside it mirrors that visibility.
			licenseRibbonPageGroup.Visible = !isDemo && !translatorEdition && !LicenseManager.Instance.HasLicense();
			licenseBarButtonItem.Enabled = licenseRibbonPageGroup.Visible;

			fontSizeBarSubItem.Enabled = solutionOpen;

			// Only show/enable translation memory editing for valid translation package or solution
			translationMemoryTranslateBarButtonItem.Enabled = solutionOpen && TranslationMemoryManager.Instance.IsTranslationMemoryOpen() && (!isPackage || solution.TranslationJobs[0].AllowTranslationMemory);
			// As with machine translation above, a translation package consults only the first
			// entry of TranslationJobs. That index is reached only for packages, because || stops
			// when !isPackage is true.
			exportTMBarButtonItem.Enabled = solutionOpen && TranslationMemoryManager.Instance.IsTranslationMemoryOpen()&& (!isPackage || solution.TranslationJobs[0].AllowTranslationMemory);
			// Editing the memory needs no open solution, only an open memory with at least one
			// unit. ActualTMStore is read only after the open check succeeds.
			editTranslationMemoryButtonItem.Enabled = TranslationMemoryManager.Instance.IsTranslationMemoryOpen() && TranslationMemoryManager.Instance.ActualTMStore.TranslationUnits.Count > 0;
			// Only show/enable translation memory import/export for valid translation package or solution
			importTMXBarButtonItem.Enabled = solutionOpen && TranslationMemoryManager.Instance.IsTranslationMemoryOpen() && (!isPackage || solution.TranslationJobs[0].AllowTranslationMemory);
			// Exporting to TMX additionally requires the memory to contain at least one
			// translation unit.
			exportTMXBarButtonItem.Enabled = solutionOpen && TranslationMemoryManager.Instance.IsTranslationMemoryOpen() && (!isPackage || solution.TranslationJobs[0].AllowTranslationMemory) && TranslationMemoryManager.Instance.ActualTMStore.TranslationUnits.Count > 0;

			// Spell checking
			spellCheckingCheckItem.Enabled = solutionOpen;

			// Statistics
			statisticsBarButtonItem.Enabled = solutionOpen;

			createTranslationJobBarButtonItem.Enabled = solutionOpen && !isPackage && !translatorEdition;
			manageTranslationJobsBarButtonItem.Enabled = solutionOpen && !isPackage && !translatorEdition;
			receiveTranslationBarButtonItem.Enabled = solutionOpen && !isPackage && !translatorEdition;
			// The whole outsourcing page is hidden rather than disabled in the translator edition.
			outsourcingRibbonPage.Visible = !translatorEdition;

			// Form Preview
			formPreviewBarButtonItem.Enabled = solutionOpen;

			// Caption precedence for the full edition: a real license shows the licensee,
			// otherwise a demo notice, otherwise a no-license text.
			if (!translatorEdition)
			{
				// License
				if (LicenseManager.Instance.HasLicense())
					licenseBarStaticItem.Caption = String.Format(Properties.Resources.txt_License, LicenseManager.Instance.Licensee);
				else if (isDemo)
					licenseBarStaticItem.Caption = Properties.Resources.txt_DemoLicense;
				else
					licenseBarStaticItem.Caption = Properties.Resources.txt_NoLicense;
			}
			else
				licenseBarStaticItem.Caption = Properties.Resources.txt_TranslatorLicense;

			// Translation memory
			if (TranslationMemoryManager.Instance.IsTranslationMemoryOpen())
				translationMemoryBarStaticItem.Caption = Path.GetFileName(TranslationMemoryManager.Instance.GetOpenFilename());
			else
				translationMemoryBarStaticItem.Caption = Properties.Resources.txt_NoOpenTranslationMemory;

			// Copyright
			copyrightBarButtonItem.Caption = Properties.Resources.txt_StandardCopyright;
		}

		/// <summary>
		/// Rebuilds the status-scope combo box from the active solution's locales. The all-locales
		/// entry is placed first and selected, and it is followed by each non-empty locale.
		/// </summary>
		private void UpdateStatusBarEditItem()
		{
			(statusBarEditItem.Edit as RepositoryItemComboBox).Items.Clear();
			// Setting null here raises EditValueChanged, which returns early on null; with no
			// solution open, the box stays empty and null.
			statusBarEditItem.EditValue = null;

			if (SolutionManager.Instance.IsSolutionOpen())
			{
				(statusBarEditItem.Edit as RepositoryItemComboBox).Items.Add(Properties.Resources.txt_StatusScopeAllLocales);
				// Selecting the all-locales entry raises EditValueChanged, which resets the view's
				// StatusScope to the empty all-locales scope.
				statusBarEditItem.EditValue = Properties.Resources.txt_StatusScopeAllLocales;

				foreach (string locale in SolutionManager.Instance.ActiveSolution.Locales)
				{
					// Locales equal to the empty string are left out of the list.
					if (locale != "")
						(statusBarEditItem.Edit as RepositoryItemComboBox).Items.Add(locale);
				}
			}
		}

		/// <summary>
		/// Rebuilds the Windows submenu with one button per dock panel of the current view. Each
		/// button's Tag carries its panel so windowItem_ItemClick can show it again.
		/// </summary>
		private void UpdateWindowMenuItems()
		{
			windowsBarSubItem.ItemLinks.Clear();
			IEnumerator enumerator;

			// Any other value of _view, null included, makes this throw.
			if (_view is LocalizationSolutionView)
				enumerator = (_view as LocalizationSolutionView).GetPanels();
			else
				throw new Exception("Unknown view type");

			while (enumerator.MoveNext())
			{
				// Panels without a ControlContainer get no menu entry.
				if ((enumerator.Current as DevExpress.XtraBars.Docking.DockPanel).ControlContainer != null)
				{
					DevExpress.XtraBars.BarButtonItem barButton = new DevExpress.XtraBars.BarButtonItem();
					barButton.Caption = (enumerator.Current as DevExpress.XtraBars.Docking.DockPanel).Text;
					barButton.Tag = enumerator.Current as DevExpress.XtraBars.Docking.DockPanel;
					barButton.ItemClick +=
					  new DevExpress.XtraBars.ItemClickEventHandler(this.windowItem_ItemClick);
					windowsBarSubItem.AddItem(barButton);
				}
			}
		}

		/// <summary>
		/// Rebuilds the open-recent drop-down from RecentSolutionsList, then appends a clear
		/// command after a group separator, so the clear item is always last.
		/// </summary>
		private void UpdateRecentSolutionsMenu()
		{
			openRecentPopupMenu.ItemLinks.Clear();

			foreach (string file in RecentSolutionsList.GetRecentSolutions())
			{
				DevExpress.XtraBars.BarButtonItem recentItem = new DevExpress.XtraBars.BarButtonItem();
				recentItem.Caption = file;
				recentItem.Tag = file;
				// Indexes the ribbon's small image collection, where the designer names that slot
				// node.png.
				recentItem.ImageIndex = 28;
				recentItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.recentPopupMenuItem_ItemClick);
				openRecentPopupMenu.AddItem(recentItem);
			}

			DevExpress.XtraBars.BarButtonItem clearItem = new DevExpress.XtraBars.BarButtonItem();
			clearItem.Caption = Properties.Resources.txt_ClearRecentList;
			clearItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.recentPopupMenuClearList_ItemClick);
			DevExpress.XtraBars.BarItemLink clearItemLink = openRecentPopupMenu.AddItem(clearItem);
			clearItemLink.BeginGroup = true;
		}

		#endregion

		#region Solution functions

		/// <summary>
		/// Closes any open solution first, then asks for the new solution's settings. If the user
		/// declines to close or cancels the dialog, nothing changes.
		/// </summary>
		private void NewSolution()
		{
			if (SolutionManager.Instance.IsSolutionOpen() && !CloseSolution())
				return;

			NewSolutionDlg dlg = new NewSolutionDlg();

			if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				return;

			try
			{
				Cursor = Cursors.WaitCursor;

				// If creation throws, the finally block below still restores the cursor and the
				// exception propagates before any UI update.
				SolutionManager.Instance.CreateLocalizationSolution(dlg.SolutionName, dlg.ProjectParams, dlg.InvariantLocale, dlg.AutoDoNotTranslate, dlg.AllowEditingInvariant);

				// A fresh view is built for every solution: the host-request handler is wired
				// before Setup, and spell checking follows the ribbon toggle.
				_view = new LocalizationSolutionView();
				_view.BaseControlRequest += view_BaseControlRequest;
				_view.SelectionChanged += new EventHandler(_view_SelectionChanged);
				_view.Setup(SolutionManager.Instance.ActiveSolution);
				_view.SpellCheckingEnabled = spellCheckingCheckItem.Checked;

				// Unsaved-change notifications drive UpdateControls, which enables Save.
				SolutionManager.Instance.ActiveSolution.HasChanged += new EventHandler(Solution_HasChanged);

				RegisterProjectAddedEvent();
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			UpdateControls();
			UpdateStatusBarEditItem();
			UpdateWindowMenuItems();
			// The synchronization runs after the ribbon and menus reflect the new solution.
			// PerformSynchronize does nothing when the solution has no projects.
			PerformSynchronize();
		}

		private void RegisterProjectAddedEvent()
		{
			// Removing before adding keeps exactly one subscription even when this runs more than
			// once for the same solution.
			SolutionManager.Instance.ActiveSolution.OnProjectAdded -= ActiveSolution_OnProjectAdded;
			SolutionManager.Instance.ActiveSolution.OnProjectAdded += ActiveSolution_OnProjectAdded;
		}

		private void PerformSynchronize(Project project = null)
		{
			// Skipped when no solution is open or it has no projects. A null project is passed
			// through to the dialog unchanged.
			if (SolutionManager.Instance.ActiveSolution != null && SolutionManager.Instance.ActiveSolution.Projects.Any())
            {
				var dlg = new SynchronizeDlg()
				{
					Solution = SolutionManager.Instance.ActiveSolution,
					PerformSynchWithoutInput = true,
					Project = project
				};
				// The dialog is modal; the view reloads its data only after it closes.
				dlg.ShowDialog();
				_view.ReloadData();
			}
		}

		/// <summary>
		/// Opens a solution or translation package by path, or through a file dialog when filename
		/// is null. The path is then added to the recent list and the UI is refreshed.
		/// </summary>
		private void OpenSolution(string filename)
		{
			if (_busy)
				return;

			// A Monitor lock is re-entrant on the same thread, so it cannot stop a nested call
			// made while a modal dialog pumps messages; the _busy check above does that.
			lock (this)
			{
				try
				{
					_busy = true;

					// Returning here or at any later return still runs the finally block, which
					// clears _busy.
					if (SolutionManager.Instance.IsSolutionOpen() && !CloseSolution())
						return;

					string file = filename;

					if (filename == null)
					{
						// The translator edition gets a different file filter; the extension is
						// checked again below whatever the dialog allowed.
						if (LicenseManager.Instance.IsTranslatorEdition())
							openFileDialog.Filter = Properties.Resources.txt_TranslatorEditionOpenFilter;
						else
							openFileDialog.Filter = Properties.Resources.txt_FullEditionOpenFilter;

						if (openFileDialog.ShowDialog(this) != DialogResult.OK)
							return;
						file = openFileDialog.FileName;
					}

                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        // The extension is lower-cased before comparison, so "Demo.BSL" yields
                        // ".bsl".
                        string ext = Path.GetExtension(file).ToLower();

                        if (ext == ".bsl" || ext == ".btp")
                        {
                            // The translator edition accepts only .btp files; a .bsl file is
                            // rejected with a message.
                            if (LicenseManager.Instance.IsTranslatorEdition() && ext == ".bsl")
                            {
                                XtraMessageBox.Show(Properties.Resources.err_SolutionsNotSupported, Properties.Resources.txt_Error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                                return;
                            }

                            // A false result from SolutionManager leaves the form without a view
                            // or event wiring and skips the recent-list update.
                            if (!SolutionManager.Instance.OpenSolution(file))
                                return;

                            _view = new LocalizationSolutionView();
                            _view.BaseControlRequest += view_BaseControlRequest;
                            _view.SelectionChanged += new EventHandler(_view_SelectionChanged);
                            _view.Setup(SolutionManager.Instance.ActiveSolution);
                            _view.SpellCheckingEnabled = spellCheckingCheckItem.Checked;

                            SolutionManager.Instance.ActiveSolution.HasChanged += new EventHandler(Solution_HasChanged);

                            RegisterProjectAddedEvent();
                        }
                        else
                        {
                            XtraMessageBox.Show(String.Format(Properties.Resources.err_WrongFileExtension, ext),
                                Properties.Resources.txt_Error,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }

                    // The recent list records the solution's Filename as reported by the manager,
                    // not the string that was passed in.
                    RecentSolutionsList.AddRecentSolution(SolutionManager.Instance.ActiveSolution.Filename);
					UpdateRecentSolutionsMenu();
					UpdateControls();
					UpdateStatusBarEditItem();
					UpdateWindowMenuItems();
				}
				finally
				{
					_busy = false;
				}
			}
		}

		/// <summary>
		/// Saves only for a licensed full edition or the translator edition. Otherwise it returns
		/// false without saving or showing a message, which CloseSolution treats as a failed save.
		/// </summary>
		private bool SaveSolution(string filename)
		{
			bool result = false;

			if (LicenseManager.Instance.HasLicense() || LicenseManager.Instance.IsTranslatorEdition())
			{
                try
                {
                    Cursor = Cursors.WaitCursor;

                    result = SolutionManager.Instance.SaveSolution(filename);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }

				// Only a successful save goes into the recent list, but the menu and controls are
				// refreshed either way.
				if (result)
					RecentSolutionsList.AddRecentSolution(SolutionManager.Instance.ActiveSolution.Filename);
				UpdateRecentSolutionsMenu();
				UpdateControls();
			}

			return result;
		}

		/// <summary>
		/// Saves the solution under its file name, or asks for one when it has none.
		/// </summary>
		internal bool Save()
		{
			// A null filename is routed to Save As so the user can pick a location.
			string filename = SolutionManager.Instance.SolutionFilename;
			return filename == null ? SaveAsSolution() : SaveSolution(filename);
		}

		private bool SaveAsSolution()
		{
			bool result = false;

			// Packages and solutions get separate filters, titles and default extensions from the
			// resources.
			if (SolutionManager.Instance.ActiveSolution.IsTranslationPackage)
			{
				saveFileDialog.Filter = Properties.Resources.txt_TranslationPackageSaveFileFilter;
				saveFileDialog.Title = Properties.Resources.txt_SaveTranslationPackage;
				saveFileDialog.DefaultExt = Properties.Resources.txt_TranslationPackageSaveDefaultExtension;
			}
			else
			{
				saveFileDialog.Filter = Properties.Resources.txt_SolutionSaveFileFilter;
				saveFileDialog.Title = Properties.Resources.txt_SaveSolution;
				saveFileDialog.DefaultExt = Properties.Resources.txt_SolutionSaveDefaultExtension;
			}

			// The solution's name is offered as the starting file name.
			saveFileDialog.FileName = SolutionManager.Instance.ActiveSolution.Name;

			// A cancelled dialog returns false, which callers treat like a failed save.
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
				return result;

			string fileName = saveFileDialog.FileName;

			result = SaveSolution(fileName);

			return result;
		}

		/// <summary>
		/// Expects a solution to be open. It returns false when the user cancels or a save fails,
		/// leaving the solution open; otherwise it closes the solution and returns true.
		/// </summary>
		private bool CloseSolution()
		{
			if (SolutionManager.Instance.ActiveSolution.Changed)
			{
				DialogResult dialogResult = XtraMessageBox.Show(Properties.Resources.txt_SaveSolutionQuestion, Properties.Resources.txt_Warning,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

				switch (dialogResult)
				{
					// No discards the unsaved changes and carries on closing.
					case System.Windows.Forms.DialogResult.No:
						break;
					case System.Windows.Forms.DialogResult.Yes:
						string fileName = SolutionManager.Instance.SolutionFilename;

						// Yes saves first, using Save As when the solution has no file name yet. A
						// failed or cancelled save aborts the close.
						if (fileName == null)
						{
							if (!SaveAsSolution())
								return false;
						}
						else if (!SaveSolution(fileName))
							return false;
							
						break;
					case System.Windows.Forms.DialogResult.Cancel:
						return false;
				}
			}

			// The manager closes the solution before the view is torn down and the UI refreshed,
			// so UpdateControls sees no open solution.
			SolutionManager.Instance.CloseSolution();
			_view.Teardown();
			UpdateControls();
			UpdateStatusBarEditItem();
			UpdateWindowMenuItems();
			// Clearing the colour toggles now raises their handlers, which return early because no
			// solution is open.
			qualityStatusColorsBarCheckItem.Checked = false;
			translationStatusBackcolorsBarCheckItem.Checked = false;
			return true;
		}

		private void Exit()
		{
			if (SolutionManager.Instance.IsSolutionOpen() && !CloseSolution())
				return;

			// Close raises FormClosing, which finds no open solution after the call above and so
			// does not prompt again.
			Close();
		}

		private void AddLocale()
		{
			SelectLocaleDlg dlg = new SelectLocaleDlg();
			// Locales already in the solution are excluded from the choices; RemoveLocale does the
			// reverse.
			dlg.LocalesToExclude = SolutionManager.Instance.ActiveSolution.Locales;

			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			SolutionManager.Instance.ActiveSolution.AddLocale(dlg.SelectedLocale);

			// The status-scope box is rebuilt so it lists the new locale and falls back to the
			// all-locales scope.
			UpdateStatusBarEditItem();

			try
			{
				Cursor = Cursors.WaitCursor;
				_view.Refresh(true);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void RemoveLocale()
		{
			SelectLocaleDlg dlg = new SelectLocaleDlg();
			// Only locales the solution already has are offered for removal.
			dlg.LocalesToDisplay = SolutionManager.Instance.ActiveSolution.Locales;

			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			SolutionManager.Instance.ActiveSolution.RemoveLocale(dlg.SelectedLocale);

			UpdateStatusBarEditItem();

			try
			{
				Cursor = Cursors.WaitCursor;
				_view.Refresh(true);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void SynchronizeSolution()
		{
			// Solution-wide commands such as this one forward to LocalizationSolutionView and
			// throw for any other view type.
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).Synchronize();
			else
				throw new Exception("Unknown view type");
		}

		private void UpdateResourceFiles()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).UpdateResourceFiles();
			else
				throw new Exception("Unknown view type");
		}

		private void GenerateSatelliteAssemblies()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).GenerateSatelliteAssemblies();
			else
				throw new Exception("Unknown view type");
		}

		private void FindText()
		{
			// The shared find dialog searches within the current view.
			FindDlg.ShowFindDlg(this, _view);
		}

		private void OpenProjectProperties()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).OpenPropertiesDlg();
			else
				throw new Exception("Unknown view type");
		}

		private void Verify()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).Verify();
			else
				throw new Exception("Unknown view type");
		}

		private void ShowHelp()
		{
			try
			{
				// Help is a local HTML page under the application's startup folder, opened through
				// a file URI with the shell's default handler.
				System.Diagnostics.Process.Start("file:///" + System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "help/Babylon Help.html"));
			}
			catch
			{
				// Any failure to launch the page is reported as one generic message.
				XtraMessageBox.Show(Properties.Resources.txt_CannotShowHelp, Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ShowAbout()
		{
			AboutDlg dlg = new AboutDlg();
			dlg.ShowDialog(this);
			// UpdateControls re-reads the license state afterwards, so a change made from the
			// dialog shows up in the ribbon and status bar.
			UpdateControls();
		}

		private void Undo()
		{
			// UpdateControls follows so the undo and redo buttons reflect the new history state.
			_view.Undo();
			UpdateControls();
		}

		private void Redo()
		{
			_view.Redo();
			UpdateControls();
		}

		private void SearchUnused()
		{
			SearchUnusedResourcesDlg dlg = new SearchUnusedResourcesDlg();
			dlg.ShowDialog(this);

			// The view is reloaded only when the dialog reports that resources were deleted.
			if (dlg.DeletePerformed)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					_view.Refresh(true);
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
		}

		private void Review()
		{
			ReviewDlg dlg = new ReviewDlg();
			dlg.ShowDialog(this);
			// The view is refreshed with false here, unlike most dialogs in this file, which pass
			// true.
			_view.Refresh(false);
		}

		private void SwapLocales()
		{
			SwapLocalesDlg dlg = new SwapLocalesDlg();
			dlg.ActiveLocales = SolutionManager.Instance.ActiveSolution.Locales;
			dlg.View = _view;
			// The current scope is captured because UpdateStatusBarEditItem resets it to all
			// locales.
			object scope = statusBarEditItem.EditValue;
			dlg.ShowDialog(this);
			UpdateStatusBarEditItem();
			// The old scope is restored only if that locale still exists after the swap. Restoring
			// raises EditValueChanged, which passes the scope back to the view.
			if ((statusBarEditItem.Edit as RepositoryItemComboBox).Items.Contains(scope))
				statusBarEditItem.EditValue = scope;
		}

		private void CopyToLocale()
		{
			CopyToLocaleDlg dlg = new CopyToLocaleDlg();
			dlg.ActiveLocales = SolutionManager.Instance.ActiveSolution.Locales;
			dlg.View = _view;
			dlg.ShowDialog(this);
		}

		private void EditSettings()
		{
			SettingsDlg dlg = new SettingsDlg();
			dlg.ShowDialog();
			// The dialog may change the stored setting, so the toggle is synced from it. If the
			// value differs, that raises the toggle's handler and updates the dictionaries and
			// view.
			spellCheckingCheckItem.Checked = Properties.Settings.Default.SpellCheckingEnabled;
		}

		private void GoogleAutoTranslate()
		{
			// Machine translation needs a source language, so it stops with an error when the
			// invariant locale is not set.
			if (SolutionManager.Instance.ActiveSolution.InvariantLocale == null)
			{
				XtraMessageBox.Show(Properties.Resources.txt_InvariantLanguageNotSet, Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			AutoTranslationDlg dlg = new AutoTranslationDlg();
			dlg.ShowDialog(this);
			_view.Refresh(true);
		}

		private void CreateTranslationMemory()
		{
			// The memory folder is placed under the user's Personal folder and created on first
			// use. This happens outside the try, so a failure to create it is not caught by the
			// handlers below.
			translationMemorySaveFileDialog.InitialDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "My Translation Memories");

			if (!Directory.Exists(translationMemorySaveFileDialog.InitialDirectory))
				Directory.CreateDirectory(translationMemorySaveFileDialog.InitialDirectory);

			try
			{
				if (translationMemorySaveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					TranslationMemoryManager.Instance.CreateTranslationMemory(translationMemorySaveFileDialog.FileName);
					UpdateControls();
				}
			}
			catch (FileAccessException ex)
			{
				// Only FileAccessException is caught here; other exceptions from creating the
				// memory propagate.
				XtraMessageBox.Show(String.Format(Properties.Resources.txt_ErrorReadingFile, ex.Filename, ex.Message), Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OpenTranslationMemory()
		{
			translationMemoryOpenFileDialog.InitialDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "My Translation Memories");

			if (!Directory.Exists(translationMemoryOpenFileDialog.InitialDirectory))
				Directory.CreateDirectory(translationMemoryOpenFileDialog.InitialDirectory);


			// Each known read failure is shown with its file name and message; other exceptions
			// propagate.
			try
			{
				if (translationMemoryOpenFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					TranslationMemoryManager.Instance.OpenTranslationMemory(translationMemoryOpenFileDialog.FileName);
					UpdateControls();
				}
			}
			catch (FileAccessException ex)
			{
				XtraMessageBox.Show(String.Format(Properties.Resources.txt_ErrorReadingFile, ex.Filename, ex.Message), Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (FileNotFoundException ex)
			{
				XtraMessageBox.Show(String.Format(Properties.Resources.txt_FileNotFound, ex.Filename, ex.Message), Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (FileReadException ex)
			{
				XtraMessageBox.Show(String.Format(Properties.Resources.txt_FileReadError, ex.Filename, ex.Message), Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ExportToTranslationMemory()
		{
			ExportDlg dlg = new ExportDlg();
			dlg.ShowDialog(this);
			// UpdateControls runs after every memory dialog because the memory's open state and
			// unit count gate several buttons.
			UpdateControls();
		}

		private void ExportToTranslationMemoryExchange()
		{
			TMXExportDlg dlg = new TMXExportDlg();
			dlg.ShowDialog(this);
			UpdateControls();
		}

		private void ImportFromTranslationMemoryExchange()
		{
			TMXImportDlg dlg = new TMXImportDlg();
			dlg.ShowDialog(this);
			UpdateControls();
		}

		private void EditTranslationMemory()
		{
			TMEditDlg dlg = new TMEditDlg();
			dlg.ShowDialog(this);
			UpdateControls();
		}

		private void AutoTranslateWithTM()
		{
			TMTranslationDlg dlg = new TMTranslationDlg();
			dlg.ShowDialog(this);
			// The view refreshes with true to show the translations that were filled in, and
			// UpdateControls follows because the memory may have changed.
			_view.Refresh(true);
			UpdateControls();
		}

		/// <summary>
		/// Shared by the Excel and XLIFF buttons; the file type passed in chooses the format.
		/// </summary>
		private void ExportToFile(ImportExportFileType importExportFileType)
		{
			ExportToFileDlg dlg = new ExportToFileDlg(importExportFileType);
			dlg.ActiveLocales = SolutionManager.Instance.ActiveSolution.Locales;
			dlg.ShowDialog();
		}

		private void ImportFromFile(ImportExportFileType importExportFileType)
		{
			ImportExport.ImportFromFileDlg dlg = new ImportExport.ImportFromFileDlg(importExportFileType);
			dlg.ShowDialog();
			// Import always refreshes the view afterwards, even if the dialog was cancelled.
			_view.Refresh(true);
		}

		private void ShowStatistics()
		{
			StatisticsDlg dlg = new StatisticsDlg();
			dlg.ShowDialog();
		}

		private void SaveLayout()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).SaveLayout();
			else
				throw new Exception("Unknown view type");
		}

		private void ResetLayout()
		{
			if (_view is LocalizationSolutionView)
			{
				(_view as LocalizationSolutionView).ResetLayout();
				// Resetting the layout can change the dock panels, so the Windows submenu is
				// rebuilt from them.
				UpdateWindowMenuItems();
			}
			else
				throw new Exception("Unknown view type");
		}

		private void CreateTranslationJob()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).CreateTranslationJob();
			else
				throw new Exception("Unknown view type");
		}

		private void ManageTranslationJobs()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).ManageTranslationJobs();
			else
				throw new Exception("Unknown view type");
		}

		private void ReceiveTranslationJob()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).ReceiveTranslationJob();
			else
				throw new Exception("Unknown view type");
		}

		private void ImportFromProjectDlg()
		{
			ImportFromProjectDlg dlg = new ImportFromProjectDlg();
			dlg.ShowDialog(this);
			_view.Refresh(true);
		}

		private void StringExtractor()
		{
			if (_view is LocalizationSolutionView)
				(_view as LocalizationSolutionView).StringExtractor();
			else
				throw new Exception("Unknown view type");
		}

		#endregion

		private void formPreviewBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Unlike the other view commands, this does nothing rather than throw when the view is
			// not a LocalizationSolutionView or is null.
			var view = _view as LocalizationSolutionView;
			view?.ShowPreviewPanel();
		}
		
		private void angularBuildBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The designer sets this button to disabled and never visible.
			var dlg = new AngularBuildForm()
			{
				Solution = SolutionManager.Instance.ActiveSolution
			};
			dlg.ShowDialog();
		}

		private void barButtonItemExportXliff_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Same export path as the Excel button, but with the XLIFF file type.
			ExportToFile(ImportExportFileType.Xliff);
		}

		private void barButtonItemImportXliff_ItemClick(object sender, ItemClickEventArgs e)
		{
			ImportFromFile(ImportExportFileType.Xliff);
		}
	}
}
