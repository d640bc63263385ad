/*
 * Scans the code files of one localization project for string literals, lets the user mark which
 * ones to move into .resx files, and then runs the extraction. On load, SetupForm fills the
 * project combo; setting its index raises the change handler, and ChangeProject reads the
 * project's code file list and builds a checkable folder tree from it. The scan button turns the
 * checked leaves into relative paths and the exclude boxes into filter flags, then runs a C# or VB
 * extractor per file into _literals, which is the grid's data source. Focusing a row shows its
 * source span in a read-only code viewer. Double-click, the context menu or the check column
 * toggle a literal's Extract flag. Extraction checks the templates, builds resources per source
 * file and then rescans those files. The _scanning and _extracting flags drive button state
 * through UpdateControls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using System.IO;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using Babylon.VSProject;
using FastColoredTextBoxNS;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace Babylon.StringExtraction
{
  public partial class StringExtractorDlg : XtraForm
  {
    /// <summary>
    /// Resource file naming templates. The multi-file form carries the &lt;codefile&gt;
    /// placeholder, which extractButton_Click requires when the second radio option is chosen.
    /// </summary>
    private const string DefaultResxNamingMulti = @"<codefile>_Resources.resx";
    private const string DefaultResxNamingSingle = @"Resources.resx";

    /// <summary>
    /// Templates for the code that replaces an extracted literal. extractButton_Click rejects any
    /// template without &lt;resourceName&gt;. The C# and VB defaults currently hold the same text.
    /// </summary>
    private const string DefaultReadResxCodeSnippetCSharpMulti = @"<resourceFilename>_Resources.<resourceName>";
    private const string DefaultReadResxCodeSnippetVBMulti = @"<resourceFilename>_Resources.<resourceName>";
    private const string DefaultReadResxCodeSnippetCSharpSingle = @"<resourceFilename>.<resourceName>";
    private const string DefaultReadResxCodeSnippetVBSingle = @"<resourceFilename>.<resourceName>";

    /// <summary>
    /// Set in SetupForm to the first localization project, then replaced whenever the combo
    /// selection changes.
    /// </summary>
    private Project _currentProject = null;
    /// <summary>
    /// Bound to the literals grid. Grid row handles are mapped back to indexes in this list through
    /// GetDataSourceRowIndex, because the view sorts by ClassName and its row order differs from
    /// the list order.
    /// </summary>
    private List<StringLiteralInfo> _literals = new List<StringLiteralInfo>();
    private bool _scanning = false;
    private bool _extracting = false;
    private StringLiteralInfo _focusedLiteral = null;
    /// <summary>
    /// Created in SetupForm rather than by the designer, so it is null until the form has loaded.
    /// </summary>
    private FastColoredTextBox _codeViewer = null;

    /// <summary>
    /// Must be set before the form loads, because SetupForm reads its Projects and Filename.
    /// </summary>
    public Babylon.LocalizationSolution.LocalizationSolution Solution { get; set; }

    public StringExtractorDlg()
    {
      InitializeComponent();
    }

    #region Form setup

    /// <summary>
    /// Runs once on Load. It fills the project combo, adds the code viewer to its dock panel, and
    /// puts the extraction fields into single-file mode.
    /// </summary>
    private void SetupForm()
    {
      sourceFilesTreeList.ClearNodes();

      // Setup the list of projects
      foreach (Project project in this.Solution.Projects)
      {
        // Only VSLocalizationProject entries are offered. ScanFiles and SetupExtractionParams cast
        // _currentProject to that type.
        if (!(project is VSProject.VSLocalizationProject))
          continue;

        var comboBoxItem = new ImageComboBoxItem(project, 1);
        projectComboBoxEdit.Properties.Items.Add(comboBoxItem);

        if (_currentProject == null)
          _currentProject = project;
      }

      // Changing the index raises projectComboBoxEdit_SelectedIndexChanged, which calls
      // ChangeProject and builds the file tree for the first project.
      projectComboBoxEdit.SelectedIndex = 0;

      _codeViewer = new FastColoredTextBox();
      codeViewerDockPanel.Controls.Add(_codeViewer);
      _codeViewer.Dock = DockStyle.Fill;
      _codeViewer.ReadOnly = true;
      _codeViewer.SelectionColor = Color.Blue;
      _codeViewer.TabLength = 1;

      literalCountLabelControl.Text = "";
      selectedLiteralsLabelControl.Text = "";

      // Single-file mode corresponds to radio index 0, the mode in which UpdateControls enables
      // the folder box.
      SetupExtractionParams(false);

      UpdateControls();
    }

    private void StringExtractorDlg_Load(object sender, EventArgs e)
    {
      SetupForm();
    }

    private void projectComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      var comboBoxItem = (sender as ImageComboBoxEdit).SelectedItem as ImageComboBoxItem;
      _currentProject = comboBoxItem.Value as Project;

      ChangeProject();
    }

    /// <summary>
    /// Resolves the project file against the solution's directory when its path is not rooted. If
    /// the read fails, it shows an error and returns before RebuildTree, so the tree keeps its
    /// previous contents.
    /// </summary>
    private void ChangeProject()
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;

        scanProgressBarControl.Position = 0;

        List<string> files = null;
        try
        {
          if (Path.IsPathRooted(_currentProject.Filename))
            files = VisualStudioProjectIO.GetProjectCodeFiles(_currentProject.Filename);
          else
            files = VisualStudioProjectIO.GetProjectCodeFiles(Path.Combine(Path.GetDirectoryName(this.Solution.Filename), _currentProject.Filename));
        }
        catch (FileException fex)
        {
          XtraMessageBox.Show(string.Format(Properties.Resources.err_FileOperationReadError, fex.Filename, fex.Message), Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        catch (Exception ex)
        {
          XtraMessageBox.Show(ex.Message, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        // Sorting places files of the same folder next to each other. BuildTree depends on that
        // grouping to gather each folder's files in a single pass.
        files.Sort();

        RebuildTree(files);
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Called after every state change. Scan is allowed only when neither scanning nor extracting;
    /// Extract additionally needs at least one literal marked for extraction.
    /// </summary>
    private void UpdateControls()
    {
      scanButton.Enabled = !_extracting && !_scanning;
      int selectedLiterals = _literals.Count(l => l.Extract);
      extractButton.Enabled = selectedLiterals > 0 && !_extracting && !_scanning;
      selectedLiteralsLabelControl.Text = string.Format(Properties.Resources.txt_SelectedLiteralsCount, selectedLiterals);
      resxFileLocationButtonEdit.Enabled = resxRadioGroup.SelectedIndex == 0;

      // Lets labels and button states repaint while a long scan or extraction runs on the UI
      // thread.
      Application.DoEvents();
    }

    #endregion

    #region Source File Setup

    /// <summary>
    /// Creates a root node tagged with the project, which GetNodeFilePath uses to stop climbing,
    /// and hangs the folder tree below it. The finally block leaves every node checked after
    /// EndUpdate.
    /// </summary>
    private void RebuildTree(List<string> sourceFiles)
    {
      try
      {
        sourceFilesTreeList.BeginUpdate();
        sourceFilesTreeList.Nodes.Clear();

        TreeListNode projectFilesNode = sourceFilesTreeList.AppendNode(new object[] { _currentProject.Name }, null);
        projectFilesNode.Tag = _currentProject;
        projectFilesNode.CheckState = CheckState.Checked;
        projectFilesNode.ImageIndex = 1;
        projectFilesNode.SelectImageIndex = 1;

        BuildTree(sourceFiles, projectFilesNode);
        projectFilesNode.Expanded = true;

        sourceFilesTreeList.UncheckAll();
      }
      finally
      {
        sourceFilesTreeList.EndUpdate();
        sourceFilesTreeList.CheckAll();
      }
    }

    /// <summary>
    /// Recursive, and files must arrive grouped by folder. For ["a.cs", "Forms\x.cs",
    /// "Forms\Sub\y.cs", "Util\z.cs"], a.cs becomes a leaf here. The two Forms paths collect as
    /// ["x.cs", "Sub\y.cs"]. When Util\z.cs arrives, a Forms node is appended and rebuilt from that
    /// list, and collection restarts for Util.
    /// </summary>
    private void BuildTree(List<string> files, TreeListNode parentNode)
    {
      var currentFolder = "";
      var subtreeFiles = new List<string>();

      foreach (var file in files)
      {
        var dirName = Path.GetDirectoryName(file);
        if (dirName == "")
        {
          var node = sourceFilesTreeList.AppendNode(new object[] { file }, parentNode);
          node.CheckState = CheckState.Checked;
          node.ImageIndex = 3;
          node.SelectImageIndex = 3;
        }
        else
        {
          // A split count of 2 yields the first folder and the remainder of the path, so each
          // recursion level strips one folder.
          var currentFolders = dirName.Split(new char[] { Path.DirectorySeparatorChar }, 2);

          if (currentFolder != "")
          {
            // Folder names are compared case-insensitively, so "forms" and "Forms" fall into the
            // same node.
            if (currentFolder.ToLower() != currentFolders[0].ToLower())
            {
              var node = sourceFilesTreeList.AppendNode(new object[] { currentFolder }, parentNode);
              node.CheckState = CheckState.Checked;
              node.ImageIndex = 2;
              node.SelectImageIndex = 2;

              BuildTree(subtreeFiles, node);

              subtreeFiles.Clear();
              currentFolder = currentFolders[0];

              subtreeFiles.Add(file.Split(new char[] { Path.DirectorySeparatorChar }, 2)[1]);
            }
            else
              subtreeFiles.Add(file.Split(new char[] { Path.DirectorySeparatorChar }, 2)[1]);
          }
          else
          {
            currentFolder = currentFolders[0];
            subtreeFiles.Add(file.Split(new char[] { Path.DirectorySeparatorChar }, 2)[1]);
          }
        }
      }

      // Flushes the last folder still being collected, since the loop only emits a folder when the
      // next folder starts.
      if (subtreeFiles.Count > 0)
      {
        var node = sourceFilesTreeList.AppendNode(new object[] { currentFolder }, parentNode);
        node.CheckState = CheckState.Checked;
        node.ImageIndex = 2;
        node.SelectImageIndex = 2;

        BuildTree(subtreeFiles, node);
      }
    }

    /// <summary>
    /// Recomputes a folder's state from its direct children, then repeats the check for each
    /// ancestor up to the root. For a leaf, it goes straight to the parent. Example: children
    /// Checked and Unchecked give Indeterminate; all Checked gives Checked.
    /// </summary>
    private void DetermineFolderCheckState(TreeListNode node)
    {
      if (node.HasChildren)
      {
        int checkedNodes = 0;
        int indeterminateNodes = 0;
        int uncheckedNodes = 0;

        foreach (TreeListNode childNode in node.Nodes)
        {
          switch (childNode.CheckState)
          {
            case CheckState.Checked:
              {
                checkedNodes++;
                break;
              }
            case CheckState.Indeterminate:
              {
                indeterminateNodes++;
                break;
              }
            case CheckState.Unchecked:
              {
                uncheckedNodes++;
                break;
              }
          }
        }

        // No checked or partial children means Unchecked. No unchecked or partial children means
        // every child is checked. Any mix means Indeterminate.
        if (checkedNodes + indeterminateNodes == 0)
          node.CheckState = CheckState.Unchecked;
        else if (uncheckedNodes + indeterminateNodes == 0)
          node.CheckState = CheckState.Checked;
        else
          node.CheckState = CheckState.Indeterminate;

        if (node.ParentNode != null)
          DetermineFolderCheckState(node.ParentNode);
      }
      else
      {
        if (node.ParentNode != null)
          DetermineFolderCheckState(node.ParentNode);
      }
    }

    /// <summary>
    /// Pushes one state down the whole subtree, children before the node itself.
    /// </summary>
    private void SetNodeCheckState(TreeListNode node, CheckState checkState)
    {
      if (node.HasChildren)
      {
        foreach (TreeListNode childNode in node.Nodes)
          SetNodeCheckState(childNode, checkState);
      }

      node.CheckState = checkState;
    }

    private void sourceFilesTreeList_AfterCheckNode(object sender, NodeEventArgs e)
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;

        // The state is pushed down first, so the clicked folder's own recomputation in
        // DetermineFolderCheckState sees uniform children. Only the ancestors can then change.
        SetNodeCheckState(e.Node, e.Node.CheckState);
        DetermineFolderCheckState(e.Node);
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }
    #endregion

    #region Literal scanning

    /// <summary>
    /// Returns paths relative to the project for checked leaves only. Folder nodes are skipped even
    /// when checked, so an empty folder contributes nothing.
    /// </summary>
    public List<string> GetCheckedSourceFiles()
    {
      List<string> resources = new List<string>();

      // A lone project node with no children means the project has no code files, so there is
      // nothing to collect.
      if (sourceFilesTreeList.Nodes.Count == 1 && sourceFilesTreeList.Nodes[0].Nodes.Count == 0)
        return resources;

      GetCheckedNodesOperation op = new GetCheckedNodesOperation();
      sourceFilesTreeList.NodesIterator.DoOperation(op);

      foreach (TreeListNode item in op.CheckedNodes)
      {
        if (item.HasChildren)
          continue;

        // Compose the folder structure based on the tree
        string filepath = GetNodeFilePath(item);
        resources.Add(filepath);
      }

      return resources;
    }

    /// <summary>
    /// Climbs from the node, prefixing each ancestor's text, and stops below the project node.
    /// Example: leaf y.cs under Sub under Forms yields Forms\Sub\y.cs. For the project node itself
    /// it returns null.
    /// </summary>
    private string GetNodeFilePath(TreeListNode targetNode)
    {
      string filepath = null;

      // Return null (meaning nothing to scan) if the target node is the project node
      if (targetNode.ParentNode == null)
        return filepath;

      // Compose the folder structure based on the tree
      TreeListNode cur = targetNode;
      filepath = targetNode.GetValue(treeListColumn).ToString();
      while (!(cur.ParentNode.Tag is Project) && cur.ParentNode.ParentNode != null)
      {
        cur = cur.ParentNode;
        filepath = Path.Combine(cur.GetValue(treeListColumn).ToString(), filepath);
      }

      return filepath;
    }

    /// <summary>
    /// The finally block clears _scanning and refreshes the buttons even when ScanFiles throws, for
    /// instance on an unsupported language.
    /// </summary>
    private void scanButton_Click(object sender, EventArgs e)
    {
      try
      {
        _scanning = true;
        ClearExtraction();

        UpdateControls();

        ScanFiles(null);

        SetupExtraction();
      }
      finally
      {
        _scanning = false;
        UpdateControls();
      }
    }

    /// <summary>
    /// With null, every checked file is scanned and _literals is rebuilt from scratch. With a list,
    /// only those files are read again. Entries are then absolute paths, which Path.Combine returns
    /// unchanged because the second argument is rooted.
    /// </summary>
    private void ScanFiles(List<string> filesToScan)
    {
      IStringExtractor literalExtractor = null;

      LiteralCategory filterCriteria = AssembleFilterCriteria();

      // The extractor and the viewer's highlighting are chosen together from the project's
      // language. Any other language throws before anything is cleared.
      switch ((_currentProject as VSLocalizationProject).ProjectProgrammingLanguage)
      {
        case ProjectProgrammingLanguage.C_Sharp:
          {
            literalExtractor = new CSStringExtractor(filterCriteria);
            _codeViewer.Language = Language.CSharp;
            break;
          }
        case ProjectProgrammingLanguage.VisualBasic:
          {
            literalExtractor = new VBStringExtractor(filterCriteria);
            _codeViewer.Language = Language.VB;
            break;
          }
        default:
          throw new Exception("Programming language not supported");
      }


      List<string> fileList = new List<string>();
      if (filesToScan != null)
        fileList.AddRange(filesToScan);
      else
        fileList.AddRange(GetCheckedSourceFiles());

      // a rescan after an extraction replaces only the literals of the files it reads
      if (filesToScan != null)
        _literals.RemoveAll(l => filesToScan.Contains(l.SourceCodeFileAbsolute));
      else
        _literals.Clear();
      scanProgressBarControl.Position = 0;
      // One step per file, matching the progress bar's Step of 1.
      scanProgressBarControl.Properties.Maximum = fileList.Count;

      Application.DoEvents(); // Update the dialog

      // A relative project directory is resolved against the directory of SolutionManager's
      // solution file, not against this.Solution.
      var projectPath = Path.GetDirectoryName((_currentProject as VSLocalizationProject).VisualStudioProjectFilename);
      if (!string.IsNullOrEmpty(projectPath) && !Path.IsPathRooted(projectPath))
      {
        projectPath = Path.Combine(Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), projectPath);
      }

      foreach (var filename in fileList)
      {
        try
        {
          literalExtractor.ParseFile(Path.Combine(projectPath, filename), projectPath);
          // The extractor's Literals are appended after each file, so results accumulate across
          // the loop.
          _literals.AddRange(literalExtractor.Literals);
        }
        catch (FileException fex)
        {
          // OK skips this file and continues. Cancel unbinds the grid and stops, but whatever is
          // already in _literals stays there, and the caller's SetupExtraction binds it again.
          if (XtraMessageBox.Show(string.Format(Properties.Resources.err_FileOperationReadError, fex.Filename, fex.Message),
            Properties.Resources.txt_Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
          {
            ClearExtraction();
            return;
          }
        }
        catch (Exception ex)
        {
          if (XtraMessageBox.Show(ex.Message, Properties.Resources.txt_Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
          {
            ClearExtraction();
            return;
          }
        }

        // Steps for failed files too, so the bar reaches its maximum whenever the loop finishes.
        scanProgressBarControl.PerformStep();
        Application.DoEvents();
      }
    }

    /// <summary>
    /// Each ticked exclude box ORs in one flag. For example, Attributes plus Constants gives
    /// AttributeArgument | ConstDeclaration. None ticked leaves LiteralCategory.None. The result
    /// goes to the extractor's constructor.
    /// </summary>
    private LiteralCategory AssembleFilterCriteria()
    {
      LiteralCategory filterCriteria = LiteralCategory.None;

      if (this.excludeAttributesCheckEdit.Checked)
        filterCriteria |= LiteralCategory.AttributeArgument;

      if (this.excludeConstantsCheckEdit.Checked)
        filterCriteria |= LiteralCategory.ConstDeclaration;

      if (this.excludeExceptionsCheckEdit.Checked)
        filterCriteria |= LiteralCategory.ExceptionArgument;

      if (this.excludeNoLetterCheckEdit.Checked)
        filterCriteria |= LiteralCategory.NoLetters;

      if (this.excludeRegexCheckEdit.Checked)
        filterCriteria |= LiteralCategory.RegexArgument;

      if (this.excludeStringFormatCheckEdit.Checked)
        filterCriteria |= LiteralCategory.StringFormat;

      if (this.excludeAllOtherCheckEdit.Checked)
        filterCriteria |= LiteralCategory.Other;

      return filterCriteria;
    }
    #endregion

    #region String extraction

    /// <summary>
    /// Rebinds the grid to _literals and refreshes it, since the same list instance is reused
    /// across scans.
    /// </summary>
    private void SetupExtraction()
    {
      literalsGridControl.DataSource = _literals;
      literalsGridControl.RefreshDataSource();
      extractionProgressBarControl.Position = 0;
      literalCountLabelControl.Text = string.Format(Properties.Resources.txt_LiteralCount, _literals.Count);

      this.SetupCodeView();
    }

    /// <summary>
    /// Does not empty _literals; it only unbinds the grid and clears the viewer.
    /// </summary>
    private void ClearExtraction()
    {
      extractionProgressBarControl.Position = 0;
      literalsGridControl.DataSource = null;

      _codeViewer.Clear();
    }

    private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      // A negative handle, which is not a data row, clears the focused literal so the viewer is
      // emptied.
      if (e.FocusedRowHandle < 0)
        _focusedLiteral = null;
      else
        _focusedLiteral = _literals[literalsGridView.GetDataSourceRowIndex(literalsGridView.FocusedRowHandle)];

      SetupCodeView();
    }

    /// <summary>
    /// Reloads the whole file from disk on every focus change, then selects Lenght characters
    /// starting at SpanStart and scrolls them into view.
    /// </summary>
    private void SetupCodeView()
    {
      if (_focusedLiteral != null)
      {
        codeViewerDockPanel.Text = _focusedLiteral.SourceCodeFileRelative;

        _codeViewer.OpenFile(_focusedLiteral.SourceCodeFileAbsolute);
        _codeViewer.SelectionStart = _focusedLiteral.SpanStart;
        _codeViewer.SelectionLength = _focusedLiteral.Lenght;
        _codeViewer.DoRangeVisible(_codeViewer.Selection, true);
      }
      else
      {
        _codeViewer.Clear();
      }
    }

    private void extractToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Each selected row is flipped on its own, not set to a common value. One marked and one
      // unmarked row swap states.
      var selectedRows = this.literalsGridView.GetSelectedRows();
      foreach (var row in selectedRows)
      {
        this._literals[this.literalsGridView.GetDataSourceRowIndex(row)].Extract = !this._literals[this.literalsGridView.GetDataSourceRowIndex(row)].Extract;
        this.literalsGridView.RefreshRow(row);
      }

      this.UpdateControls();
    }

    private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.UpdateControls();
    }

    /// <summary>
    /// Marked rows get a light background unless selected, so the selection highlight still shows.
    /// The range check skips handles that do not map to a list entry.
    /// </summary>
    private void literalsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      int realIndex = this.literalsGridView.GetDataSourceRowIndex(e.RowHandle);
      if (realIndex < 0 || realIndex >= _literals.Count)
        return;

      if (_literals[realIndex].Extract && !this.literalsGridView.IsRowSelected(e.RowHandle))
      {
        e.Appearance.BackColor = Color.Honeydew;
        e.Appearance.ForeColor = Color.Black;
      }
    }

    /// <summary>
    /// Toggles only the focused row, using the same handle-to-index mapping as the other handlers.
    /// </summary>
    private void literalsGridView_DoubleClick(object sender, EventArgs e)
    {
      int realIndex = this.literalsGridView.GetDataSourceRowIndex(this.literalsGridView.FocusedRowHandle);
      if (realIndex >= 0 && realIndex < _literals.Count)
      {
        _literals[realIndex].Extract = !_literals[realIndex].Extract;
        this.literalsGridView.RefreshRow(this.literalsGridView.FocusedRowHandle);
      }

      this.UpdateControls();
    }

    /// <summary>
    /// Cancelling the folder dialog leaves the current text as it is.
    /// </summary>
    private void resxFileLocationButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      using (var folderBrowserDialog = new FolderBrowserDialog())
      {
        folderBrowserDialog.Description = Properties.Resources.txt_SelectResxDestinationFolder;
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
          resxFileLocationButtonEdit.Text = folderBrowserDialog.SelectedPath;
      }
    }

    private void literalsGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
      UpdateControls();
    }

    /// <summary>
    /// Checks run after the confirmation. Per-file mode (index 1) needs &lt;codefile&gt; in the
    /// naming template. Single-file mode (index 0) rejects &lt;resourceFilename&gt; and needs a
    /// destination folder. The code template always needs &lt;resourceName&gt;.
    /// </summary>
    private void extractButton_Click(object sender, EventArgs e)
    {
      if (XtraMessageBox.Show(Properties.Resources.txt_StringExtractionConfirmation,
        Properties.Resources.txt_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        return;

      if (resxRadioGroup.SelectedIndex == 1 && !resxNamingTextEdit.Text.Contains("<codefile>"))
      {
        XtraMessageBox.Show(Properties.Resources.err_CodefilePlaceholderMissing, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (resxRadioGroup.SelectedIndex == 0 && resxNamingTextEdit.Text.Contains("<resourceFilename>"))
      {
        XtraMessageBox.Show(Properties.Resources.err_ResourceFilenamePlaceholderNotGiven, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (resxRadioGroup.SelectedIndex == 0 && resxFileLocationButtonEdit.Text.IsEmptyString())
      {
        XtraMessageBox.Show(Properties.Resources.err_resxFileLocationNotGiven, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (!codeTextEdit.Text.Contains("<resourceName>"))
      {
        XtraMessageBox.Show(Properties.Resources.err_ResourceNamePlaceholderMissing, Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      ExtractLiterals();
    }

    /// <summary>
    /// One ResourceFileBuilder is created per source file. In per-file mode it targets the source
    /// file's own folder with the final flag set to true; otherwise it targets the chosen folder
    /// with false.
    /// </summary>
    private void ExtractLiterals()
    {
      List<StringLiteralInfo> selectedLiterals = _literals.FindAll(l => l.Extract);

      if (selectedLiterals.Count <= 0)
        return;

      try
      {
        _extracting = true;
        UpdateControls();

        this.Cursor = Cursors.WaitCursor;

        var groupedLiterals = selectedLiterals.GroupBy(l => l.SourceCodeFileAbsolute);

        extractionProgressBarControl.Position = 0;
        extractionProgressBarControl.Properties.Minimum = 0;
        // The maximum is the number of distinct files, and the bar steps once per file group.
        extractionProgressBarControl.Properties.Maximum = groupedLiterals.Count();

        foreach (var literalGroup in groupedLiterals)
        {
          ResourceFileBuilder resourceFileBuilder = null;

          if (resxRadioGroup.SelectedIndex == 1)
            resourceFileBuilder = new ResourceFileBuilder(Path.GetDirectoryName(literalGroup.First().SourceCodeFileAbsolute), resxNamingTextEdit.Text, codeTextEdit.Text, true);
          else
            resourceFileBuilder = new ResourceFileBuilder(resxFileLocationButtonEdit.Text, resxNamingTextEdit.Text, codeTextEdit.Text, false);

          try
          {
            resourceFileBuilder.GenerateResourceStrings(literalGroup.ToList());
          }
          catch (FileException fex)
          {
            // After a FileException, Cancel returns without unbinding the grid, while other
            // exceptions clear it first. In both cases the finally block still rescans and
            // rebinds.
            if (XtraMessageBox.Show(string.Format(Properties.Resources.err_FileOperationError, fex.Filename, fex.Message),
              Properties.Resources.txt_Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
              return;
          }
          catch (Exception ex)
          {
            if (XtraMessageBox.Show(ex.Message, Properties.Resources.txt_Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
            {
              ClearExtraction();
              return;
            }
          }

          extractionProgressBarControl.PerformStep();
          Application.DoEvents();
        }
      }
      finally
      {
        // Runs on success, cancel or exception. The processed files are scanned again, so their
        // entries reflect the files as they are on disk after the builders ran.
        _extracting = false;

        ScanFiles(selectedLiterals.GroupBy(l => l.SourceCodeFileAbsolute).Select(group => group.Key).ToList());
        ClearExtraction();
        SetupExtraction();

        UpdateControls();

        this.Cursor = Cursors.Default;
      }
    }
    #endregion

    #region String extraction parameters

    /// <summary>
    /// Multi-file mode loads the &lt;codefile&gt; naming and clears the folder box. Single-file
    /// mode loads Resources.resx and defaults the folder to the solution's directory. Both
    /// overwrite any text the user typed.
    /// </summary>
    private void SetupExtractionParams(bool multiFile)
    {
      switch ((_currentProject as VSLocalizationProject).ProjectProgrammingLanguage)
      {
        case ProjectProgrammingLanguage.C_Sharp:
          {
            if (multiFile)
            {
              namingLabelControl.Text = Properties.Resources.txt_ResXNamingMulti;
              resxNamingTextEdit.Text = DefaultResxNamingMulti;
              resxFileLocationButtonEdit.Text = "";
              codeTextEdit.Text = DefaultReadResxCodeSnippetCSharpMulti;
            }
            else
            {
              namingLabelControl.Text = Properties.Resources.txt_ResXNamingSingle;
              resxNamingTextEdit.Text = DefaultResxNamingSingle;
              resxFileLocationButtonEdit.Text = Path.GetDirectoryName(this.Solution.Filename);
              codeTextEdit.Text = DefaultReadResxCodeSnippetCSharpSingle;
            }
            break;
          }
        case ProjectProgrammingLanguage.VisualBasic:
          {
            if (multiFile)
            {
              namingLabelControl.Text = Properties.Resources.txt_ResXNamingMulti;
              resxNamingTextEdit.Text = DefaultResxNamingMulti;
              resxFileLocationButtonEdit.Text = "";
              codeTextEdit.Text = DefaultReadResxCodeSnippetVBMulti;
            }
            else
            {
              namingLabelControl.Text = Properties.Resources.txt_ResXNamingSingle;
              resxNamingTextEdit.Text = DefaultResxNamingSingle;
              resxFileLocationButtonEdit.Text = Path.GetDirectoryName(this.Solution.Filename);
              codeTextEdit.Text = DefaultReadResxCodeSnippetVBSingle;
            }
            break;
          }
        default:
          throw new Exception("Programming language not supported");
      }
    }

    private void resxRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 1 is the per-code-file mode.
      this.SetupExtractionParams(resxRadioGroup.SelectedIndex == 1);
      UpdateControls();
    }

    #endregion

    private void repositoryItemCheckEdit2_EditValueChanged(object sender, EventArgs e)
    {
      // Commits the check editor's value to the literal immediately instead of waiting for the
      // cell to lose focus. CellValueChanged then refreshes the count and the Extract button.
      this.literalsGridView.PostEditor();
    }

  }
}
