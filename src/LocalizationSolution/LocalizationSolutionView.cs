/*
 * Builds and runs the editing workspace for one localization solution inside a host control that a
 * subscriber to BaseControlRequest supplies. Setup creates a DevExpress DockManager and restores
 * any saved dock layout. It then finds or creates four dock panels by fixed IDs: the item editor
 * and project info are tabbed at the bottom, the file tree is on the left and the preview is on
 * the right. It also fills the host with the resource grid. Selection flows from the file tree
 * into the grid, then from the grid's focused cell into the item editor, the info panel and, when
 * shown, the form preview. Setup must run before any other member, because they all use the
 * controls it creates; SaveLayout writes the layout XML back into the solution, and the next Setup
 * reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;

namespace Babylon.LocalizationSolution
{
	/// <summary>
	/// Every field below is filled by Setup and only means something between Setup and Teardown;
	/// most public members assume Setup has already run.
	/// </summary>
	public class LocalizationSolutionView : IView
	{
		#region members
		/// <summary>
		/// Fixed panel IDs let panels that came back from a saved dock layout be matched again:
		/// GetDockPanelByID searches for these IDs after RestoreDockManagerLayout, so saved
		/// positions and sizes are reused rather than replaced by new panels.
		/// </summary>
		private const string ItemEditPanelID = "9f6ee736-7bb4-4f1f-8581-89f2f6448dda";
		private const string ProjectInfoPanelID = "02b39f53-cb3c-4dfe-b165-1c8fcd431033";
		private const string FileTreePanelID = "75706270-da5f-4c53-a6dd-aaf03ab32bb2";
		private const string PreviewPanelID = "60A21ED2-7B39-4C5F-9FD5-FE388F558900";

		/// <summary>
		/// The resource grid is added straight to the host control, not to a dock panel, so it
		/// fills whatever space the docked panels leave.
		/// </summary>
		private LocalizationControl _localizationControl;
		private DockManager _dockManager;
		private DockPanel _itemEditPanel;
		private DockPanel _projectInfoPanel;
		private DockPanel _fileTreePanel;
		private DockPanel _previewPanel;
		private ResourceItemEditControl _resourceItemEditControl;
		private FileTreeControl _fileTreeControl;
		private ProjectInfoControl _projectInfoControl;
		private Babylon.Preview.PreviewControl _previewControl;
		/// <summary>
		/// Set at the start of Setup and cleared at the start of Teardown; ResetLayout keeps its
		/// own copy across that cycle.
		/// </summary>
		private LocalizationSolution _solution = null;
		/// <summary>
		/// Stays null when no BaseControlRequest subscriber supplies a control; Setup and Teardown
		/// both return early in that case.
		/// </summary>
		private Control _baseControl = null;
        /// <summary>
        /// Kept apart from the controls so the flag survives Teardown: Setup assigns it back
        /// through the property, which pushes it into the newly created grid and editor.
        /// </summary>
        private bool _spellCheckingEnabled;
		#endregion

		#region public
		/// <summary>
		/// Order matters. The dock layout is restored before panels are looked up, panels and
		/// controls are created inside BeginUpdate/EndUpdate, and the grid layout is restored only
		/// after Refresh(true) has loaded items and locales. A null solution throws
		/// ArgumentNullException before any state changes.
		/// </summary>
		public void Setup(LocalizationSolution solution)
		{
			if (solution == null)
				throw new ArgumentNullException("solution");

			_solution = solution;
			_solution.HasChanged += new EventHandler(_solution_HasChanged);

			// When nobody handles the request, or the handler leaves Control null, Setup stops
			// here with only _solution set, and no dock manager or controls exist.
			_baseControl = FireBaseControlRequest();
			if (_baseControl == null)
				return;

			// The DockManager is bound to the host's parent; the as-cast passes null when that
			// parent is not a RibbonForm.
			_dockManager = new DockManager(_baseControl.Parent as DevExpress.XtraBars.Ribbon.RibbonForm);
			// The StartSizing handler limits which panel edges can be dragged; see
			// _dockManager_StartSizing.
			_dockManager.StartSizing += new StartSizingEventHandler(_dockManager_StartSizing);

			// Batches every panel change until EndUpdate, after the preview panel is built.
			_dockManager.BeginUpdate();

			// restore layout, if available
			RestoreDockManagerLayout();
			// create/restore dock panels
			DockPanel dp = GetDockPanelByID(new Guid(ItemEditPanelID));
			// Find-or-create: a panel restored from the saved layout keeps its saved place and
			// size, and only a newly created one gets the default bottom docking and height of
			// 230.
			if (dp == null)
			{
				_itemEditPanel = _dockManager.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Bottom);
				_itemEditPanel.ID = new Guid(ItemEditPanelID);
				_itemEditPanel.Height = 230;
			}
			else
			{
				_itemEditPanel = dp;
			}
			// Caption and float size are set in both branches, so they come from current resources
			// and not from the saved layout.
			_itemEditPanel.Text = Babylon.Properties.Resources.txt_ItemEditPanelCaption;
			_itemEditPanel.FloatSize = new System.Drawing.Size(900, 230);

			// A new editor control is created on every Setup and placed in whichever panel was
			// found or created.
			_resourceItemEditControl = new ResourceItemEditControl();
			_resourceItemEditControl.Dock = DockStyle.Fill;
			// Leaving the editor saves its data, so edits are written when focus moves to the grid
			// or another panel.
			_resourceItemEditControl.Leave += new EventHandler(_resourceItemEditControl_Leave);
			_itemEditPanel.Controls.Add(_resourceItemEditControl);

			dp = GetDockPanelByID(new Guid(ProjectInfoPanelID));
			if (dp == null)
			{
				_projectInfoPanel = _dockManager.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Bottom);
				_projectInfoPanel.ID = new Guid(ProjectInfoPanelID);
				_projectInfoPanel.FloatSize = new System.Drawing.Size(900, 230);
			}
			else
			{
				_projectInfoPanel = dp;
			}
			// The empty argument leaves only the caption's fixed text for now; SetInfoPanelCaption
			// fills in the solution/project/file path during Refresh.
			_projectInfoPanel.Text = string.Format(Babylon.Properties.Resources.txt_ProjectInfoPanelCaption, "");

			_projectInfoControl = new ProjectInfoControl();
			_projectInfoControl.Dock = DockStyle.Fill;
			_projectInfoControl.ActiveLocales = _solution.Locales;
			_projectInfoPanel.Controls.Add(_projectInfoControl);

			// Puts project info as a tab beside the item editor; the next line brings the item
			// editor tab to the front.
			_projectInfoPanel.DockAsTab(_itemEditPanel);

			_dockManager.ActivePanel = _itemEditPanel;

			dp = GetDockPanelByID(new Guid(FileTreePanelID));
			if (dp == null)
			{
				_fileTreePanel = _dockManager.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Left);
				_fileTreePanel.ID = new Guid(FileTreePanelID);
				_fileTreePanel.Width = 300;
				_fileTreePanel.FloatSize = new System.Drawing.Size(300, 700);
			}
			else
			{
				_fileTreePanel = dp;
			}
			// The tree caption depends on whether the solution was opened as a translation
			// package.
			if (_solution.IsTranslationPackage)
				_fileTreePanel.Text = Babylon.Properties.Resources.txt_FileTreePanelTranslationPackageCaption;
			else
				_fileTreePanel.Text = Babylon.Properties.Resources.txt_FileTreePanelSolutionCaption;

			// The tree control raises one event per context action (add project of each kind,
			// remove, properties, focus change); each is handled in the events region.
			_fileTreeControl = new FileTreeControl();
			_fileTreeControl.Solution = _solution;
			_fileTreeControl.Dock = DockStyle.Fill;
			_fileTreeControl.FocusedNodeChanged += new EventHandler<FocusedNodeChangedEventArgs>(_fileTreeControl_FocusedNodeChanged);
			_fileTreeControl.VSProjectAddSelected += new EventHandler(_fileTreeControl_VSProjectAddSelected);
			_fileTreeControl.VSProjectAddReswSelected += new EventHandler(_fileTreeControl_VSProjectReswAddSelected);
			_fileTreeControl.GenericProjectAddSelected += new EventHandler(_fileTreeControl_GenericProjectAddSelected);
			_fileTreeControl.AngularProjectAddSelected += new EventHandler(_fileTreeControl_AngularProjectAddSelected);
			_fileTreeControl.AspDotNetVisualStudioProjectSelected += new EventHandler(_fileTreeControl_AspDotNetVisualStudioProjectSelected);
			_fileTreeControl.ProjectRemoveSelected += new EventHandler(_fileTreeControl_ProjectRemoveSelected);
			_fileTreeControl.NodePropertiesSelected += new EventHandler(_fileTreeControl_NodePropertiesSelected);
			_fileTreePanel.Controls.Add(_fileTreeControl);

			// The grid starts bound to every item in the solution; DisplayItemsByFilePath later
			// narrows it to the tree selection.
			_localizationControl = new LocalizationControl();
			_localizationControl.Dock = DockStyle.Fill;
			_localizationControl.ShowFilenameColumn = false;
			_localizationControl.Items = _solution.Items;
			_localizationControl.ActiveLocales = _solution.Locales;
			_localizationControl.ShowFilenameColumn = true;
			// A translation package turns off invariant editing, copy to all locales,
			// do-not-translate, exclusion and comment editing; invariant editing also needs the
			// solution's own AllowEditingInvariant.
			_localizationControl.AllowEditingInvariant = _solution.AllowEditingInvariant && !_solution.IsTranslationPackage;
			_localizationControl.AllowCopyToAllLocales = !_solution.IsTranslationPackage;
			_localizationControl.AllowDoNotTranslate = !_solution.IsTranslationPackage;
            _localizationControl.AllowExcluded = !_solution.IsTranslationPackage;
			// Outside a package, approved strings are editable. Inside one, this reads the first
			// translation job's flag, so a package must carry at least one job; for example, a
			// package whose first job has AllowEditingApprovedString false makes approved strings
			// read-only in both grid and editor.
			_localizationControl.AllowEditApproved = !_solution.IsTranslationPackage || (_solution.IsTranslationPackage && _solution.TranslationJobs[0].AllowEditingApprovedString);
			// The editor copies the grid's setting so both views apply the same approved-string
			// rule.
			_resourceItemEditControl.AllowEditApproved = _localizationControl.AllowEditApproved;
			_localizationControl.AllowEditComment = !_solution.IsTranslationPackage;
			// Grid focus drives the editor and info panel, DataChanged and LocaleDataChanged keep
			// the editor and duplicate strings in step, and ItemExcluded routes exclusions to the
			// project.
			_localizationControl.FocusedLocaleItemChanged += new EventHandler<FocusedLocaleItemChangedEventArgs>(_localizationControl_FocusedLocaleItemChanged);
			_localizationControl.DataChanged += new EventHandler(_localizationControl_DataChanged);
			_localizationControl.LocaleDataChanged += new EventHandler<LocaleDataChangedEventArgs>(_localizationControl_LocaleDataChanged);
            _localizationControl.ItemExcluded += new EventHandler<ResourceItemEventArgs>(_localizationControl_ItemExcluded);
            _baseControl.Controls.Add(_localizationControl);

			// The preview panel is built inside the same BeginUpdate block, after the grid exists,
			// because its callback subscribes to the grid's event.
			InitializePreviewDockPanel();
			_dockManager.EndUpdate();

			_baseControl.ResetText();
			// Assigning the property to itself pushes the stored spell-check flag into the
			// controls that were just created.
			SpellCheckingEnabled = _spellCheckingEnabled;
			// A full refresh loads items, locales and the tree before the grid layout is restored
			// below.
			Refresh(true);

			// Restored after the refresh so saved column settings are applied to columns that now
			// exist for the active locales.
			RestoreGridLayout();

			// In the translator edition, the notes of the first translation job are shown as soon
			// as the workspace opens.
			if (LicenseManager.Instance.IsTranslatorEdition())
			{
				ShowTranslationJobNotes();
			}
		}
		/// <summary>
		/// Does nothing until Setup has created the preview panel.
		/// </summary>
		public void ShowPreviewPanel()
		{
			if (_previewPanel != null)
				_previewPanel.Show();
		}

		/// <summary>
		/// Find-or-create for the preview panel. A newly created panel starts auto-hidden and is
		/// hidden at once, so it only slides out when asked. Returns the panel found by ID, or null
		/// when a new one was created; the panel itself is kept in _previewPanel either way.
		/// </summary>
		private DockPanel InitializePreviewDockPanel()
		{
			DockPanel dp = GetDockPanelByID(new Guid(PreviewPanelID));
			if (dp == null)
			{
				_previewPanel = _dockManager.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Right);
				_previewPanel.ID = new Guid(PreviewPanelID);
				_previewPanel.Width = 350;
				_previewPanel.FloatSize = new System.Drawing.Size(800, 700);
				_previewPanel.Visibility = DockVisibility.AutoHide;
				_previewPanel.HideImmediately();
			}
			else
				_previewPanel = dp;
			// Subscribed in both branches, so a restored panel also reloads the preview when it
			// becomes visible.
			_previewPanel.VisibilityChanged += _previewPanel_VisibilityChanged;

			_previewPanel.Text = Babylon.Properties.Resources.txt_PreviewPanelCaption;
			// The PreviewControl hands back a handler, which is subscribed to the grid's
			// FocusedLocaleItemChanged, so the preview follows the grid's focused locale item. The
			// lambda reads _localizationControl when it is invoked, so it needs the grid created
			// earlier in Setup.
			_previewControl = new Babylon.Preview.PreviewControl((localeChanged) => {
					_localizationControl.FocusedLocaleItemChanged += localeChanged;
				});
			_previewControl.Dock = DockStyle.Fill;
			_previewPanel.Controls.Add(_previewControl);

			return dp;
		}

		/// <summary>
		/// ShowMdiWarning is true only for fully Visible, not AutoHide. Each time the panel reaches
		/// Visible, the preview is reloaded with the items of the current tree selection.
		/// </summary>
		void _previewPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
		{
			if (_previewControl != null)
			{
				_previewControl.ShowMdiWarning = e.Visibility == DockVisibility.Visible;
			}
			if (_previewPanel.Visibility == DockVisibility.Visible)
			{
				ResourceItemList items = _solution.GetItemsByProjectAndFilePath(_fileTreeControl.GetSelectedProjectAndFilePath());
				this.PreviewForm(items);
			}
		}

		/// <summary>
		/// The dialog appears only when the notes are not blank after trimming; notes of just
		/// spaces show nothing.
		/// </summary>
		private void ShowTranslationJobNotes()
		{
			var job = _solution.TranslationJobs[0];
			if (job.Notes.Trim().Length > 0)
			{
				Babylon.Outsourcing.ViewTranslationJobNotesDlg dlg = new Babylon.Outsourcing.ViewTranslationJobNotesDlg();
				dlg.Notes = job.Notes;
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Dragging a panel's bottom or right edge is cancelled for every panel except the file
		/// tree and the preview. For example, sizing the item editor from its bottom/right side is
		/// blocked, while the file tree can be sized from any side.
		/// </summary>
		private void _dockManager_StartSizing(object sender, StartSizingEventArgs e)
		{
			if (!e.Panel.ID.Equals(new Guid(FileTreePanelID)))
				if (!e.Panel.ID.Equals(new Guid(PreviewPanelID)))
					e.Cancel = e.SizingSide == SizingSide.HorizontalBottomRight || e.SizingSide == SizingSide.VerticalBottomRight;
		}

		/// <summary>
		/// Clears _solution first, then returns early if no host was ever obtained. Otherwise it
		/// disposes the grid, editor and tree after removing handlers from them, and finally clears
		/// the dock manager so Setup can build a fresh one.
		/// </summary>
		public void Teardown()
		{
			_solution = null;

			if (_baseControl == null)
				return;

			if (_localizationControl != null)
			{
				_localizationControl.Controls.Remove(_localizationControl);
				_localizationControl.FocusedLocaleItemChanged -= new EventHandler<FocusedLocaleItemChangedEventArgs>(_localizationControl_FocusedLocaleItemChanged);
				_localizationControl.Dispose();
				_localizationControl = null;
			}

			if (_resourceItemEditControl != null)
			{
				_resourceItemEditControl.Leave -= new EventHandler(_resourceItemEditControl_Leave);
				_itemEditPanel.Controls.Remove(_resourceItemEditControl);
				_resourceItemEditControl.Dispose();
				_resourceItemEditControl = null;
			}

			if (_fileTreeControl != null)
			{
				_fileTreeControl.FocusedNodeChanged -= new EventHandler<FocusedNodeChangedEventArgs>(_fileTreeControl_FocusedNodeChanged );
				_fileTreeControl.VSProjectAddSelected -= new EventHandler(_fileTreeControl_VSProjectAddSelected);
				_fileTreeControl.GenericProjectAddSelected -= new EventHandler(_fileTreeControl_GenericProjectAddSelected);
				_fileTreeControl.ProjectRemoveSelected -= new EventHandler(_fileTreeControl_ProjectRemoveSelected);
				_fileTreeControl.NodePropertiesSelected -= new EventHandler(_fileTreeControl_NodePropertiesSelected);
				_fileTreeControl.Dispose();
				_fileTreeControl = null;
			}

			// Removes every panel from the old dock manager; the next Setup creates a new manager
			// and new panels.
			_dockManager.Clear();
		}

		/// <summary>
		/// Rebinds the tree to the current solution, rebuilds it, shows the items of the selection
		/// that remains and then runs a full refresh. The wait cursor on the host's parent is reset
		/// in finally, even if a step throws.
		/// </summary>
		public void ReloadData()
		{
			_baseControl.Parent.Cursor = Cursors.WaitCursor;

			try
			{
				_fileTreeControl.Solution = _solution;
				_fileTreeControl.RebuildTree();
				DisplayItemsByFilePath(_fileTreeControl.GetSelectedProjectAndFilePath());
				this.Refresh(true);
			}
			finally
			{
				_baseControl.Parent.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows a small RefreshForm over the host while it works and closes and disposes it in
		/// finally. With fullRefresh, the grid is rebound to all solution items and locales and the
		/// tree is rebuilt. Without it, only the invariant-editing permission, the info panel, its
		/// caption and the grid drawing are updated.
		/// </summary>
		public void Refresh(bool fullRefresh)
		{
			Babylon.Common_UI.RefreshForm refreshDialog = new Babylon.Common_UI.RefreshForm();
			try
			{
				_fileTreeControl.Cursor = Cursors.WaitCursor;
				refreshDialog.Show(_baseControl);
				refreshDialog.BringToFront();
				// Lets the refresh form paint before the UI thread goes busy; other pending UI
				// messages are processed here too.
				Application.DoEvents();

				if (fullRefresh)
				{
					// A full refresh shows every item of the solution in the grid, whatever node
					// is selected in the tree.
					_localizationControl.Items = _solution.Items;
					_localizationControl.ActiveLocales = _solution.Locales;
					_projectInfoControl.ActiveLocales = _solution.Locales;
					_fileTreeControl.RebuildTree();
					// After rebinding, the editor is pointed at whatever the grid now reports as
					// focused.
					_resourceItemEditControl.SetLocaleItem(_localizationControl.GetFocusedResourceItem(), _localizationControl.GetFocusedLocale());
				}

				// Recomputed on every refresh, so a changed AllowEditingInvariant on the solution
				// takes effect without rerunning Setup.
				_localizationControl.AllowEditingInvariant = _solution.AllowEditingInvariant && !_solution.IsTranslationPackage;
				_projectInfoControl.DisplayInfo(_solution.GetItemsByProjectAndFilePath(_fileTreeControl.GetSelectedProjectAndFilePath()));
				SetInfoPanelCaption();

				_resourceItemEditControl.AllowEditingInvariant = _solution.AllowEditingInvariant && !_solution.IsTranslationPackage;

				_localizationControl.Refresh();
			}
			finally
			{
				refreshDialog.Close();
				refreshDialog.Dispose();
				_fileTreeControl.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Builds the path shown in the caption from the tree selection. Example: solution "Main",
		/// project "App", file "Forms\Form1.resx" gives "Main/App/Forms\Form1.resx"; with no file
		/// it gives "Main/App"; with no project it gives just "Main".
		/// </summary>
		private void SetInfoPanelCaption()
		{
			ProjectAndFilePath selected = _fileTreeControl.GetSelectedProjectAndFilePath();
			if (selected.Project == null)
			{
				_projectInfoPanel.Text = string.Format(Babylon.Properties.Resources.txt_ProjectInfoPanelCaption, _solution.Name);
				return;
			}
			if (selected.Filepath == null)
			{
				_projectInfoPanel.Text = string.Format(Babylon.Properties.Resources.txt_ProjectInfoPanelCaption, _solution.Name + "/" + selected.Project.Name);
				return;
			}

			_projectInfoPanel.Text = string.Format(Babylon.Properties.Resources.txt_ProjectInfoPanelCaption, _solution.Name + "/" + selected.Project.Name + "/" + selected.Filepath );
		}

		/// <summary>
		/// FireBaseControlRequest passes one shared args object to every subscriber and returns
		/// whatever Control holds after they have all run; with no subscribers it returns null.
		/// </summary>
		public event EventHandler<ViewBaseControlRequestEventArgs> BaseControlRequest;
		private Control FireBaseControlRequest()
		{
			if (BaseControlRequest != null)
			{
				ViewBaseControlRequestEventArgs e = new ViewBaseControlRequestEventArgs();
				BaseControlRequest(this, e);
				return e.Control;
			}
			return null;
		}

		/// <summary>
		/// Raised after the grid's focused cell changes and after the tree's focused node changes.
		/// </summary>
		public event EventHandler SelectionChanged;
		private void FireSelectionChanged()
		{
			if (SelectionChanged != null)
			{
				SelectionChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Pass-through properties to the grid; they need the controls Setup creates.
		/// </summary>
		public bool EnableHorizontalScrolling
		{
			get { return _localizationControl.EnableHorizontalScrolling; }
			set { _localizationControl.EnableHorizontalScrolling = value; }
		}
		public StatusBackcolor StatusBackcolor
		{
			get { return _localizationControl.StatusBackcolor; }
			set { _localizationControl.StatusBackcolor = value; }
		}

		/// <summary>
		/// Write-only; a null scope is rejected before it reaches the grid.
		/// </summary>
		public string StatusScope
		{
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				_localizationControl.StatusScope = value;
			}
		}

		/// <summary>
		/// Enumerates every panel the dock manager holds, including panels restored from a saved
		/// layout.
		/// </summary>
		public IEnumerator GetPanels()
		{
			return _dockManager.Panels.GetEnumerator();
		}

		public void FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive)
		{
			_localizationControl.FindText(text, continueFind, selectAll, exactMatch, caseSensitive);
		}

		/// <summary>
		/// The grid's current list: the items of the selected tree node, or the whole solution
		/// right after a full refresh.
		/// </summary>
		public ResourceItemList DisplayedResourceItems
		{
			get { return _localizationControl.Items; }
		}

		/// <summary>
		/// The solution performs the undo and returns the affected item. The grid and preview are
		/// redrawn, and the editor is reloaded only when it shows that same item, with CompareTo
		/// equal to 0, so its current selection is otherwise left alone.
		/// </summary>
		public void Undo()
		{
			ResourceItem affectedItem = _solution.Undo();
			_localizationControl.Refresh();
            if (_previewControl != null)
                _previewControl.RefreshPreview();
			if (_resourceItemEditControl.ResourceItem != null && _resourceItemEditControl.ResourceItem.CompareTo(affectedItem) == 0)
				_resourceItemEditControl.SetLocaleItem(affectedItem);
		}

		/// <summary>
		/// Same steps as Undo, using the solution's redo.
		/// </summary>
		public void Redo()
		{
			ResourceItem affectedItem = _solution.Redo();
			_localizationControl.Refresh();
            if (_previewControl != null)
                _previewControl.RefreshPreview();
			if (_resourceItemEditControl.ResourceItem != null && _resourceItemEditControl.ResourceItem.CompareTo(affectedItem) == 0)
				_resourceItemEditControl.SetLocaleItem(affectedItem);
		}

		public bool CanUndo()
		{
			return _solution.CanUndo();
		}

		public bool CanRedo()
		{
			return _solution.CanRedo();
		}

        /// <summary>
        /// The setter stores the flag, pushes it into the grid and editor and redraws the grid, so
        /// it needs the controls from Setup; Setup itself calls it to reapply the stored value.
        /// </summary>
        public bool SpellCheckingEnabled
        {
            get { return _spellCheckingEnabled; }
            set
            {
                _spellCheckingEnabled = value;
                _localizationControl.SpellCheckingEnabled = value;
                _resourceItemEditControl.SpellCheckingEnabled = value;
                _localizationControl.Refresh();
            }
        }

        public ProjectAndFilePath GetSelectedProjectAndResourceName()
        {
            return _fileTreeControl.GetSelectedProjectAndFilePath();
        }

        /// <summary>
        /// Ends any in-place grid edit, then picks a dialog from the tree selection. No project
        /// opens the solution properties. A project node, with Filepath null, opens the dialog for
        /// that project type, checked in the order below. Any OK result triggers a full refresh. A
        /// selected file node, or an unlisted project type, matches no branch and reaches the
        /// throw.
        /// </summary>
        public void OpenPropertiesDlg()
        {
            _localizationControl.CloseEditor();
            ProjectAndFilePath prjAndFilePath = _fileTreeControl.GetSelectedProjectAndFilePath();
            if (prjAndFilePath.Project == null)
            {
                LocalizationSolutionPropertiesDlg dlg = new LocalizationSolutionPropertiesDlg();
                dlg.Solution = _solution;

                if (dlg.ShowDialog() == DialogResult.OK)
                    this.Refresh(true);
            }

            else
                if ((prjAndFilePath.Project is Babylon.VSProject.VSLocalizationProject) && prjAndFilePath.Filepath == null)
            {
                Babylon.VSProject.VSProjectPropertiesDlg dlg = new Babylon.VSProject.VSProjectPropertiesDlg();
                dlg.Project = prjAndFilePath.Project as Babylon.VSProject.VSLocalizationProject;

                if (dlg.ShowDialog() == DialogResult.OK)
                    this.Refresh(true);
            }
            else
                if ((prjAndFilePath.Project is Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject) && prjAndFilePath.Filepath == null)
            {
                Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreProjectPropertiesDlg dlg = new Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreProjectPropertiesDlg();
                dlg.Project = prjAndFilePath.Project as Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject;

                if (dlg.ShowDialog() == DialogResult.OK)
                    this.Refresh(true);
            }
            else
                    if ((prjAndFilePath.Project is Babylon.GenericProject.GenericLocalizationProject) && prjAndFilePath.Filepath == null)
            {
                Babylon.GenericProject.GenericLocalizationProjectPropertiesDlg dlg = new Babylon.GenericProject.GenericLocalizationProjectPropertiesDlg(prjAndFilePath.Project as Babylon.GenericProject.GenericLocalizationProject);

                if (dlg.ShowDialog() == DialogResult.OK)
                    this.Refresh(true);
            }
            else
                        if ((prjAndFilePath.Project is Babylon.AngularProject.AngularLocalizationProject) && prjAndFilePath.Filepath == null)
            {
                Babylon.AngularProject.AngularLocalizationProjectPropertiesDlg dlg = new Babylon.AngularProject.AngularLocalizationProjectPropertiesDlg(prjAndFilePath.Project as Babylon.AngularProject.AngularLocalizationProject);

                if (dlg.ShowDialog() == DialogResult.OK)
                    this.Refresh(true);
            }
            else
                if ((prjAndFilePath.Project is Babylon.VSProject.VSResxwLocalizationProject) && prjAndFilePath.Filepath == null)
            {
                Babylon.VSProject.VSReswProjectPropertiesDlg dlg = new Babylon.VSProject.VSReswProjectPropertiesDlg();
                dlg.Project = prjAndFilePath.Project as Babylon.VSProject.VSResxwLocalizationProject;

                // For a .resw project, OK builds parameters from the edited project before the
                // full refresh.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var param = new NewVSReswLocalizationProjectParams()
                    {
                        StorageLocation = dlg.Project.Filename,
                        Name = Path.GetFileNameWithoutExtension(dlg.Project.Filename),
                        ResourcesPath = dlg.Project.ResourcesPath
                    };
                    this.Refresh(true);
                }
            }
            else
                throw new Exception("unkown project type");
        }

        /// <summary>
        /// Undo recording on SolutionManager's active solution is switched off while the verifier
        /// dialog is open and switched back on in finally. A partial refresh then redraws the
        /// results, and the outer finally restores the host cursor.
        /// </summary>
        public void Verify()
        {
            _localizationControl.CloseEditor();

            try
            {
                _baseControl.Cursor = Cursors.WaitCursor;

                try
                {
                    SolutionManager.Instance.ActiveSolution.UndoActive = false;

                    Babylon.Verifier.VerifierDlg dlg = new Babylon.Verifier.VerifierDlg();
                    dlg.Solution = _solution;
                    dlg.ShowDialog();
                }
                finally
                {
                    SolutionManager.Instance.ActiveSolution.UndoActive = true;
                }

                this.Refresh(false);
            }
            finally
            {
                _baseControl.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads the tree and grid only when the dialog reports that the solution changed.
        /// </summary>
        public void Synchronize()
        {
            _localizationControl.CloseEditor();
            SynchronizeDlg dlg = new SynchronizeDlg();
            dlg.Solution = _solution;
            dlg.ShowDialog();
            if (dlg.SolutionChanged)
                this.ReloadData();
        }

        /// <summary>
        /// Ends any in-place edit before the modal dialog; no refresh follows it.
        /// </summary>
        internal void UpdateResourceFiles()
        {
            _localizationControl.CloseEditor();
            UpdateResourcesDlg dlg = new UpdateResourcesDlg();
            dlg.Solution = _solution;
            dlg.ShowDialog();
        }

        public void IncreaseFontSize()
        {
            _localizationControl.IncreaseFontSize();
        }

        public void DecreaseFontSize()
        {
            _localizationControl.DecreaseFontSize();
        }

        /// <summary>
        /// Ends any in-place edit before the modal dialog; no refresh follows it.
        /// </summary>
        internal void GenerateSatelliteAssemblies()
        {
            _localizationControl.CloseEditor();
            GenerateAssembliesDlg dlg = new GenerateAssembliesDlg();
            dlg.Solution = _solution;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Does nothing unless both a project and a file are selected and the preview control
        /// exists. ASP.NET Core projects return without touching the preview. Visual Studio
        /// projects in C# or Visual Basic are looked up in up to three places, and everything else
        /// clears the preview.
        /// </summary>
        public void PreviewForm(ResourceItemList resourceItems)
        {
            _localizationControl.CloseEditor();

            ProjectAndFilePath prjAndFilePath = this.GetSelectedProjectAndResourceName();
            if (prjAndFilePath.Project == null || prjAndFilePath.Filepath == null)
            {
                return;
            }

            if (_previewControl == null)
                return;

            if (prjAndFilePath.Project is Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject)
                return;

            if (prjAndFilePath.Project is Babylon.VSProject.VSLocalizationProject)
            {
                Babylon.VSProject.VSLocalizationProject vsLocalizationProject = prjAndFilePath.Project as Babylon.VSProject.VSLocalizationProject;

                string filenameExtension;

                // The language picks the code-behind extension used for the designer file; any
                // other language clears the preview.
                switch (vsLocalizationProject.ProjectProgrammingLanguage)
                {
                    case ProjectProgrammingLanguage.C_Sharp:
                        filenameExtension = ".cs";
                        break;
                    case ProjectProgrammingLanguage.VisualBasic:
                        filenameExtension = ".vb";
                        break;
                    default:
                        _previewControl.ClearForm();
                        return;
                }

				string vsProjectPath;
				// First place: the file path relative to the project's folder, made absolute
				// against the solution's folder once the solution has a filename. Example:
				// solution in C:\Work, project "App\App.csproj", file "Forms\Form1.resx" gives
				// C:\Work\App\Forms\Form1.resx. If the project filename is already absolute,
				// Path.Combine drops the solution folder.
				if (string.IsNullOrWhiteSpace(_solution.Filename))
					vsProjectPath = Path.Combine(Path.GetDirectoryName(prjAndFilePath.Project.Filename), prjAndFilePath.Filepath);
				else
					vsProjectPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(_solution.Filename), Path.Combine(Path.GetDirectoryName(prjAndFilePath.Project.Filename), prjAndFilePath.Filepath)));
                // ChangeExtension replaces only the last extension, so "Form1.resx" becomes
                // "Form1.designer.cs" for a C# project.
                string vsDesignerProjectPath = Path.ChangeExtension(vsProjectPath, "designer" + filenameExtension);

                if (File.Exists(vsProjectPath))
                {
                    _previewControl.UpdatePreview(SolutionManager.Instance.ActiveSolution.Locales, vsProjectPath, vsDesignerProjectPath,
                        vsLocalizationProject.FormPreviewAssemblyPath, resourceItems);
                }
                else
                {
                    // Second place: the preview data folder, under the project name plus the file
                    // path, paired with the preview assemblies folder.
                    if (Babylon.Preview.PreviewDataManager.Instance.PreviewDataAvailable)
                    {
                        vsProjectPath = Path.Combine(Babylon.Preview.PreviewDataManager.Instance.GetPreviewDataDir(), Path.Combine(prjAndFilePath.Project.Name, prjAndFilePath.Filepath));
                        vsDesignerProjectPath = Path.ChangeExtension(vsProjectPath, "designer" + filenameExtension);

                        if (File.Exists(vsProjectPath))
                        {
                            _previewControl.UpdatePreview(SolutionManager.Instance.ActiveSolution.Locales, vsProjectPath, vsDesignerProjectPath,
                                                          Babylon.Preview.PreviewDataManager.Instance.GetPreviewAssembliesDir(), resourceItems);
                        }
                        else
                        {
                            this._previewControl.ClearForm();
                        }
                    }
                    else
                    {
                        // Third place, used only when no preview data exists: just the file name
                        // inside the project's FormPreviewAssemblyPath. A blank path, or a missing
                        // file, clears the preview.
                        if (!string.IsNullOrWhiteSpace(vsLocalizationProject.FormPreviewAssemblyPath))
                        {
                            vsProjectPath = Path.Combine(vsLocalizationProject.FormPreviewAssemblyPath, Path.GetFileName(prjAndFilePath.Filepath));
                            vsDesignerProjectPath = Path.ChangeExtension(vsProjectPath, "designer" + filenameExtension);

                            if (File.Exists(vsProjectPath))
                            {
                                _previewControl.UpdatePreview(SolutionManager.Instance.ActiveSolution.Locales, vsProjectPath, vsDesignerProjectPath,
                                    vsLocalizationProject.FormPreviewAssemblyPath, resourceItems);
                            }
                            else
                            {
                                this._previewControl.ClearForm();
                            }
                        }
                        else
                        {
                            this._previewControl.ClearForm();
                        }
                    }
                }
            }
            else
                _previewControl.ClearForm();
        }
		#endregion

		#region events
		/// <summary>
		/// Switches the dictionary to the focused locale and loads the item and locale into the
		/// editor. It then recomputes the info panel for the tree selection, not for the focused
		/// cell, and raises SelectionChanged.
		/// </summary>
		private void _localizationControl_FocusedLocaleItemChanged(object sender, FocusedLocaleItemChangedEventArgs e)
		{
			DictionaryManager.Instance.SwitchLocale(e.Locale);
			_resourceItemEditControl.SetLocaleItem(e.ResourceItem, e.Locale);
			_projectInfoControl.DisplayInfo(_solution.GetItemsByProjectAndFilePath(_fileTreeControl.GetSelectedProjectAndFilePath()));
            FireSelectionChanged();
		}

		/// <summary>
		/// Writes the editor's pending changes whenever focus leaves it.
		/// </summary>
		private void _resourceItemEditControl_Leave(object sender, EventArgs e)
		{
			_resourceItemEditControl.SaveData();
		}

		/// <summary>
		/// Rebinds the grid and info panel to the new node and raises SelectionChanged. The preview
		/// is reloaded only when its panel is not Hidden (AutoHide counts as shown) and the node's
		/// path ends in ".resx"; the EndsWith check is case-sensitive, so ".RESX" does not match.
		/// </summary>
		private void _fileTreeControl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			DisplayItemsByFilePath(e.ProjectAndFilePath);
			ResourceItemList items = _solution.GetItemsByProjectAndFilePath(_fileTreeControl.GetSelectedProjectAndFilePath());
			_projectInfoControl.DisplayInfo(items);
            FireSelectionChanged();

			if (_previewPanel != null && _previewPanel.Visibility != DockVisibility.Hidden && e.ProjectAndFilePath.Filepath != null 
				&& e.ProjectAndFilePath.Filepath.EndsWith(".resx"))
				PreviewForm(items);
		}

		/// <summary>
		/// Reloads the editor with its own current item so an edit made in the grid shows up there
		/// too.
		/// </summary>
		private void _localizationControl_DataChanged(object sender, EventArgs e)
		{
			_projectInfoControl.Refresh();
			_resourceItemEditControl.SetLocaleItem(_resourceItemEditControl.ResourceItem);
		}

		/// <summary>
		/// Only edits to a translated locale spread to duplicates; edits to the invariant text do
		/// not.
		/// </summary>
		private void _localizationControl_LocaleDataChanged(object sender, LocaleDataChangedEventArgs e)
		{
			if (e.Locale != ResourceItem.InvariantLocaleName)
				AutoTranslateDuplicateStrings(e.ResourceItem, e.Locale, e.NewValue);
		}

        /// <summary>
        /// Only Visual Studio projects take part in exclusion; for any other project type the event
        /// is ignored and nothing is refreshed.
        /// </summary>
        private void _localizationControl_ItemExcluded(object sender, ResourceItemEventArgs e)
        {
            Babylon.VSProject.VSLocalizationProject project = e.Item.Project as Babylon.VSProject.VSLocalizationProject;
            if (project != null)
            {
                project.ExcludeItem(e.Item);
                this.Refresh(true);
            }
        }

		private void _fileTreeControl_NodePropertiesSelected(object sender, EventArgs e)
		{
			OpenPropertiesDlg();
		}

		/// <summary>
		/// Removes the selected project only after the user confirms with OK, then runs a full
		/// refresh.
		/// </summary>
		private void _fileTreeControl_ProjectRemoveSelected(object sender, EventArgs e)
		{
			LocalizationProject prj = _fileTreeControl.GetSelectedProjectAndFilePath().Project as LocalizationProject;
			if (XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_RemoveProject, prj.Name), Babylon.Properties.Resources.txt_Warning,
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				_solution.RemoveProject(prj);
				Refresh(true);
			}
		}

		/// <summary>
		/// A properties dialog collects the .resw file and resources path, and the factory builds
		/// the project with the solution's invariant locale and defaults. Each known file error
		/// shows its own message and aborts. Then the project is rejected if it, or one with the
		/// same name, is already in the solution; otherwise it is added and a full refresh runs.
		/// </summary>
		private void _fileTreeControl_VSProjectReswAddSelected(object sender, EventArgs e)
		{
			Babylon.VSProject.VSReswProjectPropertiesDlg dlg = new Babylon.VSProject.VSReswProjectPropertiesDlg();

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				var param = new NewVSReswLocalizationProjectParams()
				{
					StorageLocation = dlg.Project.Filename,
					Name = Path.GetFileNameWithoutExtension(dlg.Project.Filename),
					ResourcesPath = dlg.Project.ResourcesPath
				};

				LocalizationProject prj = null;
				try
				{

					prj = LocalizationProjectFactory.CreateVSReswLocalizationProject(param.StorageLocation, param.ResourcesPath, _solution.InvariantLocale, _solution.AutoDoNotTranslate, _solution.AllowEditingInvariant);
				}
				catch (FileAccessException ex)
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorAccessingProjectFile, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch (FileNotFoundException ex)
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileNotFound, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch (FileReadException ex)
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileReadError, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileReadError, dlg.Name, ex.Message), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// check for dups
				if (_solution.IsProjectAlreadyInSolution(prj))
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (_solution.IsProjectWithSameNameAlreadyInSolution(prj.Name))
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				_solution.AddProject(prj);
				this.Refresh(true);
			}
		}

		/// <summary>
		/// Picks a Visual Studio project file, with dlg_FileOk checking it before the dialog
		/// closes. The project is then built by the factory, checked against the solution by
		/// identity and by name, added, and followed by a full refresh.
		/// </summary>
		private void _fileTreeControl_VSProjectAddSelected(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = "*.csproj";
			dlg.Filter = "All projects (*.csproj; *.vbproj; *.vjsproj; *.vslp)|*.csproj; *.vbproj; *.vjsproj; *.vslp|" +
				"C# Projects (*.csproj)|*.csproj|Visual Basic Projects (*.vbproj)|*.vbproj|J# Projects (*.vjsproj)" +
				"|*.vjsproj|Babylon.NET 1.x Projects (*.vslp)|*.vslp";
			dlg.Title = "Add Project";
			dlg.SupportMultiDottedExtensions = true;
			// FileOk runs while the dialog is still open; setting Cancel there keeps it open so
			// another file can be chosen.
			dlg.FileOk += new System.ComponentModel.CancelEventHandler(dlg_FileOk);

			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				LocalizationProject prj = null;
				try
				{
					prj = LocalizationProjectFactory.CreateVSLocalizationProject(dlg.FileName, _solution.InvariantLocale, _solution.AutoDoNotTranslate, _solution.AllowEditingInvariant);
				}
				catch (FileAccessException ex)
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorAccessingProjectFile, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch (FileNotFoundException ex)
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileNotFound, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch (FileReadException ex)
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileReadError, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
                catch (Exception ex)
                {
                    XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileReadError, dlg.FileName, ex.Message), Babylon.Properties.Resources.txt_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
				// check for dups
				if (_solution.IsProjectAlreadyInSolution(prj))
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (_solution.IsProjectWithSameNameAlreadyInSolution(prj.Name))
				{
					XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				_solution.AddProject(prj);
				this.Refresh(true);
			}
		}

		/// <summary>
		/// Builds a generic project from the properties dialog. Only ApplicationException is caught
		/// here, and only the same-project check runs before it is added.
		/// </summary>
		private void _fileTreeControl_GenericProjectAddSelected(object sender, EventArgs e)
		{
			LocalizationProject prj = null;

			Babylon.GenericProject.GenericLocalizationProjectPropertiesDlg propDlg = new Babylon.GenericProject.GenericLocalizationProjectPropertiesDlg();
			if (propDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;

			try
			{
				prj = LocalizationProjectFactory.CreateGenericLocalizationProject(propDlg.ProjectName, propDlg.StorageLocation, propDlg.ResourcesProviderName, _solution.InvariantLocale, _solution.AutoDoNotTranslate, _solution.AllowEditingInvariant);
			}
			catch (ApplicationException ex)
			{
				XtraMessageBox.Show(string.Format(ex.Message), Babylon.Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// check for dups
			if (_solution.IsProjectAlreadyInSolution(prj))
			{
				XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			_solution.AddProject(prj);
			this.Refresh(true);
		}

        /// <summary>
        /// Same flow as the generic project, built from a project name and a base directory.
        /// </summary>
        private void _fileTreeControl_AngularProjectAddSelected(object sender, EventArgs e)
        {
            LocalizationProject prj = null;

            Babylon.AngularProject.AngularLocalizationProjectPropertiesDlg propDlg = new Babylon.AngularProject.AngularLocalizationProjectPropertiesDlg();
            if (propDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            try
            {
                prj = LocalizationProjectFactory.CreateAngularLocalizationProject(propDlg.ProjectName, propDlg.BaseDirectory, _solution.InvariantLocale, _solution.AutoDoNotTranslate, _solution.AllowEditingInvariant);
            }
            catch (ApplicationException ex)
            {
                XtraMessageBox.Show(string.Format(ex.Message), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // check for dups
            if (_solution.IsProjectAlreadyInSolution(prj))
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _solution.AddProject(prj);
            this.Refresh(true);
        }

        /// <summary>
        /// The name from the dialog replaces the factory's name before the duplicate checks, so the
        /// name check tests the name the user entered.
        /// </summary>
        private void _fileTreeControl_AspDotNetVisualStudioProjectSelected(object sender, EventArgs e)
        {
            LocalizationProject prj = null;

            Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreProjectPropertiesDlg propDlg = 
                new Babylon.VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreProjectPropertiesDlg();
            if (propDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            try
            {
                prj = LocalizationProjectFactory.CreateVSAspDotNetCoreLocalizationProject(propDlg.Project.Filename, propDlg.Project.ResourcesPath, _solution.InvariantLocale, _solution.AutoDoNotTranslate, _solution.AllowEditingInvariant);
                prj.Name = propDlg.Project.Name;
            }
            catch (FileAccessException ex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorAccessingProjectFile, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (FileNotFoundException ex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileNotFound, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (FileReadException ex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileReadError, ex.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ProjectFileReadError, propDlg.Project.Filename, ex.Message), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // check for dups
            if (_solution.IsProjectAlreadyInSolution(prj))
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (_solution.IsProjectWithSameNameAlreadyInSolution(prj.Name))
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, prj.Name), Babylon.Properties.Resources.txt_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _solution.AddProject(prj);
            this.Refresh(true);
        }

		/// <summary>
		/// Both checks run on their own, so an unsupported extension on a file already in the
		/// solution shows two messages; either one cancels and keeps the dialog open.
		/// </summary>
		private void dlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			OpenFileDialog dlg = sender as OpenFileDialog;

			if (!LocalizationProjectFactory.IsFileExtensionSupported(Path.GetExtension(dlg.FileName)))
			{
				XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_UnsupportedExtension, Path.GetExtension(dlg.FileName)), Babylon.Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}

			if (_solution.GetProjectByFilename(dlg.FileName) != null)
			{
				XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.err_DuplicateProject, dlg.FileName), Babylon.Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}
		}

		private void _solution_HasChanged(object sender, EventArgs e)
		{
		}

		private void Instance_PreparePreview(object sender, EventArgs e)
		{
			_baseControl.Parent.Cursor = Cursors.WaitCursor;
		}

		private void Instance_BeforePreview(object sender, EventArgs e)
		{
			_baseControl.Parent.Cursor = Cursors.Default;
		}

		private void Instance_AfterPreview(object sender, EventArgs e)
		{
			_baseControl.Parent.Cursor = Cursors.Default;
		}
		#endregion

		#region private
		/// <summary>
		/// Rebinds the grid to the items of the given node and redraws it. The editor is updated
		/// only when the grid reports a focused locale, and the info caption is updated to match.
		/// The tree's wait cursor is reset in finally.
		/// </summary>
		private void DisplayItemsByFilePath(ProjectAndFilePath projectAndFilePath)
		{
			_fileTreeControl.Cursor = Cursors.WaitCursor;
			try
			{
				_localizationControl.Items = _solution.GetItemsByProjectAndFilePath(projectAndFilePath);
				_localizationControl.Refresh();

				string displayedLocale = _localizationControl.GetFocusedLocale();
				if (displayedLocale != null)
					_resourceItemEditControl.SetLocaleItem(_localizationControl.GetFocusedResourceItem(), displayedLocale);
				SetInfoPanelCaption();
			}
			finally
			{
				_fileTreeControl.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Linear search over the dock manager's panels; returns null when no panel has the ID.
		/// </summary>
		private DockPanel GetDockPanelByID(Guid id)
		{
			foreach (DockPanel panel in _dockManager.Panels)
			{
				if (panel.ID == id)
				{
					return panel;
				}
			}
			return null;
		}

		/// <summary>
		/// Stores both layouts on the solution as strings: first the grid layout, then the dock
		/// layout, each written to a fresh MemoryStream and read back as text. Persisting the
		/// solution itself happens elsewhere.
		/// </summary>
		public void SaveLayout()
		{
			MemoryStream ms = new MemoryStream();
			// save grid layout
			_localizationControl.SaveLayoutToStream(ms);
			// Rewinds so ReadToEnd starts at the beginning; left at the end, it would read an
			// empty string.
			ms.Position = 0;

			using (StreamReader sr = new StreamReader(ms))
			{
				_solution.GridLayoutXml = sr.ReadToEnd();
			}

			ms = new MemoryStream();
			
			// save dock manager layout
			_dockManager.SaveLayoutToStream(ms);
			ms.Position = 0;
			
			using (StreamReader sr = new StreamReader(ms))
			{
				_solution.DockManagerLayoutXml = sr.ReadToEnd();
			}
		}

		/// <summary>
		/// Clearing both XML strings makes Setup fall back to default panel placement and grid
		/// columns. The solution is kept in a local because Teardown sets _solution to null.
		/// </summary>
		public void ResetLayout()
		{
			_solution.GridLayoutXml = "";
			_solution.DockManagerLayoutXml = "";
			LocalizationSolution sol = _solution;
			Teardown();
			Setup(sol);
		}

		/// <summary>
		/// Nothing happens for a null or empty string. Any exception while restoring is swallowed,
		/// so unreadable XML leaves the grid in its default layout.
		/// </summary>
		private void RestoreGridLayout()
		{
			if (!string.IsNullOrEmpty(_solution.GridLayoutXml))
			{
				try
				{
					MemoryStream ms = new MemoryStream();
					using (StreamWriter sw = new StreamWriter(ms))
					{
						sw.Write(_solution.GridLayoutXml);
						// Flushing before rewinding makes sure the writer's buffered text is in
						// the stream when the grid reads it.
						sw.Flush();
						ms.Position = 0;
						_localizationControl.RestoreLayoutFromStream(ms);
					}
				}
				catch (Exception)
				{
					//ignore errors here
				}
			}
		}

		/// <summary>
		/// Called before panels are looked up by ID, so restored panels are found and reused; a
		/// failed restore is swallowed and default panels are created instead.
		/// </summary>
		private void RestoreDockManagerLayout()
		{
			if (!string.IsNullOrEmpty(_solution.DockManagerLayoutXml))
			{
				try
				{
					MemoryStream ms = new MemoryStream();
					using (StreamWriter sw = new StreamWriter(ms))
					{
						sw.Write(_solution.DockManagerLayoutXml);
						sw.Flush();
						ms.Position = 0;
						_dockManager.RestoreLayoutFromStream(ms);
					}
				}
				catch (Exception)
				{
					//ignore errors here
				}
			}
		}

		/// <summary>
		/// Adds the job only when the dialog returns OK; no refresh follows.
		/// </summary>
		internal void CreateTranslationJob()
		{
			Babylon.Outsourcing.NewTranslationJobDlg dlg = new Babylon.Outsourcing.NewTranslationJobDlg();
			dlg.Solution = _solution;
			if (dlg.ShowDialog(_baseControl) == DialogResult.OK)
			{
				_solution.AddTranslationJob(dlg.Job);
			}

		}

		/// <summary>
		/// Refreshes only when the dialog reports an imported package.
		/// </summary>
		internal void ManageTranslationJobs()
		{
			Babylon.Outsourcing.ManageTranslationJobsDlg dlg = new Babylon.Outsourcing.ManageTranslationJobsDlg();
			dlg.Solution = _solution;
			dlg.ShowDialog(_baseControl);
			if (dlg.PackageImported)
				this.Refresh(true);
		}

		/// <summary>
		/// Runs a full refresh after the dialog, whatever its result.
		/// </summary>
		internal void ReceiveTranslationJob()
		{
			Babylon.Outsourcing.ReceiveTranslationDlg dlg = new Babylon.Outsourcing.ReceiveTranslationDlg();
			dlg.Solution = _solution;
			dlg.ShowDialog(_baseControl);
			this.Refresh(true);
		}

        /// <summary>
        /// Does nothing unless the AutoTranslateDuplicates setting is on. Matches are other items,
        /// by Fullname, whose invariant text equals the edited item's invariant text exactly.
        /// </summary>
        private void AutoTranslateDuplicateStrings(ResourceItem item, string locale, string localeText)
        {
            if (!Properties.Settings.Default.AutoTranslateDuplicates)
                return;

            List<ResourceItem> matches = _solution.Items.FindAll(i => i.GetLocaleItem(ResourceItem.InvariantLocaleName) != null &&
                i.GetLocaleItem(ResourceItem.InvariantLocaleName).Text == item.GetLocaleItem(ResourceItem.InvariantLocaleName).Text &&
                    i.Fullname != item.Fullname );

            bool reviewToBeSet = Properties.Settings.Default.AutoTranslateDuplicatesSetToReview;

            // Each match that may be translated is filled only when its entry for the locale is
            // missing, AutoTranslated or in an error state, so translations entered by hand are
            // kept. Example: A and B share invariant "Cancel", and de is set on A to "Abbrechen";
            // B has no de entry, so it gets "Abbrechen" marked AutoTranslated, or ToReview when
            // that setting is on.
            foreach (ResourceItem match in matches)
            {
                if (!match.DoNotTranslate)
                {
                    LocaleItem li = match.GetLocaleItem(locale);
                    if (li == null || li.QualityStatus == QualityStatus.AutoTranslated ||
                        li.QualityStatus == QualityStatus.Error || li.QualityStatus == QualityStatus.ErrorVerifier)
                    {
                        // set locale text (suppressing auto auto translate - ie: don't create a recursive loop
                        li = match.SetLocaleText(locale, localeText, false);
                        // SetLocaleText can return null; the status is set only on an entry it
                        // returns.
                        if (li != null)
                        {
                            if (reviewToBeSet)
                                li.QualityStatus = QualityStatus.ToReview;
                            else
                                li.QualityStatus = QualityStatus.AutoTranslated;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends any in-place edit before opening the extractor dialog; no refresh follows.
        /// </summary>
        internal void StringExtractor()
        {
            _localizationControl.CloseEditor();
            Babylon.StringExtraction.StringExtractorDlg dlg = new Babylon.StringExtraction.StringExtractorDlg();
            dlg.Solution = _solution;
            dlg.ShowDialog();

        }
    }
		#endregion
}
