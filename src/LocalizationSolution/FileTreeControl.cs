using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.LocalizationSolution
{
	/// <summary>
	/// The solution tree: solution, its projects, their resource files. Its context menu adds and removes projects and
	/// opens the properties of the solution or a project; a translation package has none of these commands.
	/// </summary>
	public class FileTreeControl : XtraUserControl
	{
		internal readonly TreeView _treeView = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
		private readonly ContextMenuStrip _menu = new ContextMenuStrip();
		private readonly ToolStripItem[] _addItems;
		private readonly ToolStripItem _removeItem, _propertiesItem;
		private LocalizationSolution _solution;
		private TreeNode _focusedNode;

		public event EventHandler<FocusedNodeChangedEventArgs> FocusedNodeChanged;
		public event EventHandler VSProjectAddSelected, VSProjectAddReswSelected, GenericProjectAddSelected, AngularProjectAddSelected,
			AspDotNetVisualStudioProjectSelected, ProjectRemoveSelected, NodePropertiesSelected;

		public FileTreeControl()
		{
			_addItems = new ToolStripItem[]
			{
				_menu.Items.Add("Add Visual Studio project...", null, (s, e) => VSProjectAddSelected?.Invoke(this, e)),
				_menu.Items.Add("Add Visual Studio .resw project...", null, (s, e) => VSProjectAddReswSelected?.Invoke(this, e)),
				_menu.Items.Add("Add ASP.NET Core project...", null, (s, e) => AspDotNetVisualStudioProjectSelected?.Invoke(this, e)),
				_menu.Items.Add("Add Angular project...", null, (s, e) => AngularProjectAddSelected?.Invoke(this, e)),
				_menu.Items.Add("Add generic project...", null, (s, e) => GenericProjectAddSelected?.Invoke(this, e)),
			};
			_removeItem = _menu.Items.Add("Remove project", null, (s, e) => ProjectRemoveSelected?.Invoke(this, e));
			_propertiesItem = _menu.Items.Add("Properties...", null, (s, e) => NodePropertiesSelected?.Invoke(this, e));
			_menu.Opening += _menu_Opening;
			_treeView.ContextMenuStrip = _menu;
			_treeView.MouseDown += (s, e) => { TreeNode node = _treeView.GetNodeAt(e.Location); if (e.Button == MouseButtons.Right && node != null) _treeView.SelectedNode = node; };
			_treeView.AfterSelect += _treeView_AfterSelect;
			Controls.Add(_treeView);
		}

		public LocalizationSolution Solution
		{
			set { _solution = value; RebuildTree(); }
		}

		/// <summary>Builds the tree anew, keeping the selected node when it is still there.</summary>
		public void RebuildTree()
		{
			ProjectAndFilePath selected = GetSelectedProjectAndFilePath();
			_treeView.BeginUpdate();
			_treeView.Nodes.Clear();
			if (_solution != null)
			{
				TreeNode root = _treeView.Nodes.Add(_solution.Name);
				root.Tag = new ProjectAndFilePath();
				TreeNode select = root;
				foreach (LocalizationProject project in _solution.Projects)
				{
					TreeNode projectNode = root.Nodes.Add(project.Name);
					projectNode.Tag = new ProjectAndFilePath { Project = project };
					if (selected.Project == project && selected.Filepath == null)
						select = projectNode;
					foreach (string file in project.GetResourceFilenamesSorted())
					{
						TreeNode fileNode = projectNode.Nodes.Add(file);
						fileNode.Tag = new ProjectAndFilePath { Project = project, Filepath = file };
						if (selected.Project == project && selected.Filepath == file)
							select = fileNode;
					}
				}
				root.Expand();
				_focusedNode = select;
				_treeView.SelectedNode = select;
			}
			_treeView.EndUpdate();
		}

		/// <summary>The selected node: (null, null) for the solution, (project, null) for a project, (project, file) for a file.</summary>
		public ProjectAndFilePath GetSelectedProjectAndFilePath()
		{
			return _treeView.SelectedNode == null ? new ProjectAndFilePath() : (ProjectAndFilePath)_treeView.SelectedNode.Tag;
		}

		// raised when the user moves to another node, not when the tree is rebuilt or its window made
		private void _treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null || e.Node == _focusedNode)
				return;
			_focusedNode = e.Node;
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(GetSelectedProjectAndFilePath()));
		}

		private void _menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ProjectAndFilePath selected = GetSelectedProjectAndFilePath();
			bool editable = _solution != null && !_solution.IsTranslationPackage && !LicenseManager.Instance.IsTranslatorEdition();
			foreach (ToolStripItem item in _addItems)
				item.Visible = editable && selected.Project == null;
			_removeItem.Visible = editable && selected.Project != null && selected.Filepath == null;
			_propertiesItem.Visible = editable && selected.Filepath == null;
			e.Cancel = !editable;
		}
	}
}
