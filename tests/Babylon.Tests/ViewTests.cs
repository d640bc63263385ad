using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.ICUMessageFormat;
using Babylon.LocalizationSolution;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class ViewTests : System.IDisposable
	{
		private readonly TestFiles _files = new TestFiles();
		private readonly Form _form = new Form();

		public void Dispose()
		{
			_form.Dispose();
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		private LocalizationControl ShowGrid(ResourceItemList items, List<string> locales)
		{
			var control = new LocalizationControl { Dock = DockStyle.Fill };
			_form.Controls.Add(control);
			control.ActiveLocales = locales;
			control.Items = items;
			_form.Show();
			control.Refresh();
			return control;
		}

		private static int Row(LocalizationControl control, string name)
		{
			return Enumerable.Range(0, control._gridView.DataRowCount).Single(r => ((ResourceItem)control._gridView.GetRow(r)).Name == name);
		}

		private static ResourceItem Item(string name, params string[] localeTexts)
		{
			var item = new ResourceItem("Form1.resx", name);
			for (int i = 0; i < localeTexts.Length; i += 2)
				item.SetLocaleText(localeTexts[i], localeTexts[i + 1], false);
			return item;
		}

		private LS CreateSolution()
		{
			var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _files.VisualStudioProject() } };
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			LS solution = SolutionManager.Instance.ActiveSolution;
			solution.SynchronizeAsync(null, null).Wait();
			return solution;
		}

		/// <summary>The main window with the solution or package file open; the solution open before is closed.</summary>
		private static MainForm OpenInMainWindow(string file)
		{
			SolutionManager.Instance.CloseSolution();
			SolutionManager.Instance.RequestedSolutionFilename = file;
			var form = new MainForm();
			form.Show();
			for (int i = 0; i < 20; i++)
				Application.DoEvents();
			return form;
		}

		private static IEnumerable<Control> Descendants(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		[Fact]
		public void AGridEditSurvivesAChangeOfTheFocusedRow()
		{
			CreateSolution();
			string file = Path.Combine(_files.Folder, "Test.bsl");
			SolutionManager.Instance.SaveSolution(file);
			using (MainForm form = OpenInMainWindow(file))
			{
				LocalizationControl grid = Descendants(form).OfType<LocalizationControl>().Single();
				grid._gridView.FocusedRowHandle = Row(grid, "Hello");
				grid._gridView.SetRowCellValue(Row(grid, "Hello"), grid._gridView.Columns.ColumnByFieldName("de"), "Servus");
				grid._gridView.FocusedRowHandle = Row(grid, "Bye");

				Assert.Equal("Servus", SolutionManager.Instance.ActiveSolution.Items.Single(i => i.Name == "Hello").GetLocaleItem("de").Text);

				// Excluding the last row, answered Yes, takes it out of the grid.
				DataGridView rows = Descendants(grid).OfType<DataGridView>().Single();
				int last = rows.RowCount - 1, excluded = rows.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Excluded").Index;
				using (var timer = new Timer { Interval = 200 })
				{
					timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().SelectMany(Descendants).OfType<Button>().FirstOrDefault(b => b.Text == "Yes")?.PerformClick();
					timer.Start();
					typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(rows, new object[] { new DataGridViewCellEventArgs(excluded, last) });
				}
				Assert.Equal(last, rows.RowCount);
				SolutionManager.Instance.ActiveSolution.ClearChanged();
				form.Close();
			}
		}

		[Fact]
		public void TheEditPanelKeepsAPackagesApprovedTextsAndItsInvariantThoughItsSettingAllowsEditingIt()
		{
			LS solution = CreateSolution();
			solution.Items.Single(i => i.Name == "Hello").GetLocaleItem("de").QualityStatus = QualityStatus.Approved;
			solution.AddTranslationJob(new TranslationJob { JobName = "Job", TargetLocales = new List<string> { "de" } });
			LS package = solution.CreateTranslationPackage(solution.TranslationJobs[0], true);
			package.AllowEditingInvariant = true;
			string file = Path.Combine(_files.Folder, "Job.btp");
			LocalizationSolutionSerializer.SerializeSolution(file, package);
			using (MainForm form = OpenInMainWindow(file))
			{
				LocalizationControl grid = Descendants(form).OfType<LocalizationControl>().Single();
				grid._gridView.FocusedRowHandle = Row(grid, "Hello");
				ResourceItemEditControl panel = Descendants(form).OfType<ResourceItemEditControl>().Single();
				panel._localeTextBox.Text = "Servus";
				panel._invariantTextBox.Text = "Hi";
				grid._gridView.FocusedRowHandle = Row(grid, "Bye");

				ResourceItem hello = SolutionManager.Instance.ActiveSolution.Items.Single(i => i.Name == "Hello");
				Assert.Equal(new[] { "Hallo", "Hello" }, new[] { hello.GetLocaleItem("de").Text, hello.GetLocaleItem("").Text });
				SolutionManager.Instance.ActiveSolution.ClearChanged();
				form.Close();
			}
		}

		[Fact]
		public void ThePreviewPanelShowsNoPreviewForAFileOfAGenericOrJSharpProject()
		{
			string json = _files.Write("strings.json", "[{\"Name\":\"Hello\",\"StorageLocation\":\"ui\",\"Texts\":{\"\":\"Hello\"}}]");
			string jsharp = Path.Combine(_files.Folder, "J", "J.vjsproj");
			File.Move(_files.VisualStudioProject("J"), jsharp);
			var projects = new List<NewProjectParams> { new NewGenericLocalizationProjectParams { Name = "Gen", StorageLocation = json, ResourcesProviderName = "JSON" },
				new NewVSLocalizationProjectParams { Name = "J", StorageLocation = jsharp } };
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			SolutionManager.Instance.ActiveSolution.SynchronizeAsync(null, null).Wait();
			string file = Path.Combine(_files.Folder, "Test.bsl");
			SolutionManager.Instance.SaveSolution(file);
			using (MainForm form = OpenInMainWindow(file))
			{
				FileTreeControl tree = Descendants(form).OfType<FileTreeControl>().Single();
				System.Func<string, TreeNode> fileNode = project => tree._treeView.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == project).Nodes[0];
				tree._treeView.SelectedNode = fileNode("Gen");
				DevExpress.XtraBars.Docking.DockPanel preview = Descendants(form).OfType<DevExpress.XtraBars.Docking.DockPanel>()
					.Single(p => p.Text == Properties.Resources.txt_PreviewPanelCaption);

				preview.Show();
				tree._treeView.SelectedNode = fileNode("J");

				Assert.Equal("Strings.resx", tree.GetSelectedProjectAndFilePath().Filepath);
				Assert.Equal(DevExpress.XtraBars.Docking.DockVisibility.Visible, preview.Visibility);
				form.Close();
			}
		}

		[Fact]
		public void EditingACellChangesTheItemAndUndoRestoresIt()
		{
			LS solution = CreateSolution();
			solution.AddLocale("fr");
			LocalizationControl control = ShowGrid(solution.Items, solution.Locales);
			var changes = new List<LocaleDataChangedEventArgs>();
			control.LocaleDataChanged += (s, e) => changes.Add(e);
			ResourceItem bye = solution.Items.Single(i => i.Name == "Bye");

			control._gridView.SetRowCellValue(Row(control, "Bye"), control._gridView.Columns.ColumnByFieldName("fr"), "Au revoir");
			Assert.Equal("Au revoir", bye.GetLocaleItem("fr").Text);
			Assert.Equal("fr", changes.Single().Locale);
			Assert.Same(bye, solution.Undo());
			Assert.Null(bye.GetLocaleItem("fr"));
			control.Refresh();
			Assert.Null(control._gridView.GetRowCellValue(Row(control, "Bye"), "fr"));

			// an approved text is kept while editing approved texts is not allowed
			ResourceItem hello = solution.Items.Single(i => i.Name == "Hello");
			hello.GetLocaleItem("de").QualityStatus = QualityStatus.Approved;
			control.AllowEditApproved = false;
			control._gridView.SetRowCellValue(Row(control, "Hello"), control._gridView.Columns.ColumnByFieldName("de"), "Servus");
			Assert.Equal("Hallo", hello.GetLocaleItem("de").Text);
		}

		[Fact]
		public void FileTreeRaisesFocusedNodeChangedOnlyWhenTheUserMoves()
		{
			LS solution = CreateSolution();
			var tree = new FileTreeControl { Solution = solution, Dock = DockStyle.Fill };
			var focused = new List<ProjectAndFilePath>();
			tree.FocusedNodeChanged += (s, e) => focused.Add(e.ProjectAndFilePath);
			_form.Controls.Add(tree);
			_form.Show();
			tree.RebuildTree();
			Assert.Empty(focused);

			tree._treeView.SelectedNode = tree._treeView.Nodes[0].Nodes[0].Nodes[0];
			Assert.Same(solution.Projects[0], focused.Single().Project);
			Assert.Equal("Strings.resx", focused.Single().Filepath);
			tree.RebuildTree();
			Assert.Equal("Strings.resx", tree.GetSelectedProjectAndFilePath().Filepath);
			Assert.Single(focused);
		}

		[Fact]
		public void FindTextFocusesTheMatchingRows()
		{
			var items = new ResourceItemList { Item("a", "", "Open file"), Item("b", "", "Close"), Item("c", "", "open"), Item("d", "", "Reopen", "de", "Öffnen") };
			LocalizationControl control = ShowGrid(items, new List<string> { "", "de" });
			var view = control._gridView;

			control.FindText("open", false, false, false, false);
			Assert.Equal(Row(control, "a"), view.FocusedRowHandle);
			control.FindText("open", true, false, false, false);
			Assert.Equal(Row(control, "c"), view.FocusedRowHandle);
			control.FindText("open", false, true, false, false);
			Assert.Equal(new[] { "a", "c", "d" }, view.GetSelectedRows().Select(r => ((ResourceItem)view.GetRow(r)).Name).OrderBy(n => n));
			control.FindText("open", false, false, true, false);
			Assert.Equal(Row(control, "c"), view.FocusedRowHandle);
			control.FindText("Öff", false, false, false, true);
			Assert.Equal(Row(control, "d"), view.FocusedRowHandle);
			control.FindText("OPEN FILE", false, false, true, true);
			Assert.Equal(Row(control, "d"), view.FocusedRowHandle);
		}

		[Fact]
		public void EditPanelSavesTheShownTextsWhenMovingOn()
		{
			ResourceItem open = Item("a", "", "Open", "de", "Öffnen"), close = Item("b", "", "Close");
			var panel = new ResourceItemEditControl();
			panel.SetLocaleItem(open, "de");
			Assert.True(panel._invariantTextBox.ReadOnly);
			panel._localeTextBox.Text = "Aufmachen";
			panel._qualityComboBox.SelectedItem = QualityStatus.ToReview;
			panel.SetLocaleItem(close);
			Assert.Equal("Aufmachen", open.GetLocaleItem("de").Text);
			Assert.Equal(QualityStatus.ToReview, open.GetLocaleItem("de").QualityStatus);
			Assert.Equal("", panel._localeTextBox.Text);

			panel.AllowEditingInvariant = true;
			panel._invariantTextBox.Text = "Close!";
			panel.SaveData();
			Assert.Equal("Close!", close.GetLocaleItem("").Text);
			Assert.Null(close.GetLocaleItem("de"));
			panel.Dispose();
		}

		private class RecordingView : IView
		{
			public List<string> Finds = new List<string>();
			public event System.EventHandler<ViewBaseControlRequestEventArgs> BaseControlRequest;
			public event System.EventHandler SelectionChanged;
			public void Setup(LS solution) { }
			public void Teardown() { }
			public void ReloadData() { }
			public void Refresh(bool fullRefresh) { }
			public bool SpellCheckingEnabled { get; set; }
			public string StatusScope { set { } }
			public bool EnableHorizontalScrolling { get; set; }
			public StatusBackcolor StatusBackcolor { get; set; }
			public ProjectAndFilePath GetSelectedProjectAndResourceName() { return null; }
			public bool CanUndo() { return false; }
			public bool CanRedo() { return false; }
			public void Undo() { }
			public void Redo() { }
			public void IncreaseFontSize() { }
			public void DecreaseFontSize() { }
			public void FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive)
			{
				Finds.Add($"{text} {continueFind} {selectAll} {exactMatch} {caseSensitive}");
			}
		}

		[Fact]
		public void FindWindowContinuesWhileItsTextIsUnchangedAndSearchesTheLatestView()
		{
			RecordingView first = new RecordingView(), second = new RecordingView();
			FindDlg.ShowFindDlg(_form, first);
			FindDlg dlg = Application.OpenForms.OfType<FindDlg>().Single();
			dlg._textEdit.Text = "open";
			dlg._caseSensitiveCheckEdit.Checked = true;
			dlg.Find(false);
			dlg.Find(false);
			dlg.Find(true);
			dlg._textEdit.Text = "close";
			dlg.Find(false);
			Assert.Equal(new[] { "open False False False True", "open True False False True", "open True True False True", "close False False False True" }, first.Finds);

			FindDlg.ShowFindDlg(_form, second);
			Assert.Same(dlg, Application.OpenForms.OfType<FindDlg>().Single());
			dlg.Find(false);
			Assert.Equal(new[] { "close True False False True" }, second.Finds);
			dlg.Dispose();
		}

		[Fact]
		public void StatusColourFollowsTheStatusWithinTheScope()
		{
			ResourceItem item = Item("a", "", "Open", "de", "Öffnen");
			var control = new LocalizationControl { ActiveLocales = new List<string> { "", "de", "fr" } };
			Assert.Equal(Color.Empty, control.GetStatusColor(item));

			control.StatusBackcolor = StatusBackcolor.TranslationStatus;
			Assert.Equal(Color.LightYellow, control.GetStatusColor(item));
			control.StatusScope = "de";
			Assert.Equal(Color.Honeydew, control.GetStatusColor(item));
			item.SetLocaleText("", "Open...", false);
			Assert.Equal(Color.Moccasin, control.GetStatusColor(item));

			control.StatusBackcolor = StatusBackcolor.QualityStatus;
			item.GetLocaleItem("de").QualityStatus = QualityStatus.Approved;
			Assert.Equal(Color.Honeydew, control.GetStatusColor(item));
			item.SetLocaleText("fr", "Ouvrir", false);
			item.GetLocaleItem("fr").QualityStatus = QualityStatus.ErrorVerifier;
			Assert.Equal(Color.Honeydew, control.GetStatusColor(item));
			control.StatusScope = "";
			Assert.Equal(Color.LightCoral, control.GetStatusColor(item));
			control.Dispose();
		}

		[Fact]
		public void DictionaryManagerFlagsMisspelledWords()
		{
			_files.Write("Dictionaries/en_US.aff", "SET UTF-8\nSFX S Y 1\nSFX S 0 s .\n");
			_files.Write("Dictionaries/en_US.dic", "3\nhello\nworld/S\nfile\n");
			var manager = new DictionaryManager();
			Assert.Equal(1, manager.LoadDictionaries(Path.Combine(_files.Folder, "Dictionaries"), Path.Combine(_files.Folder, "none")));

			Assert.Empty(manager.FindMisspelledWords("hello wrold", "en-US"));
			manager.Enabled = true;
			Assert.Equal(new[] { "wrold" }, manager.FindMisspelledWords("hello wrold, worlds", "en-US").Select(m => m.Value));
			manager.SwitchLocale("en");
			Assert.Equal(new[] { "fiel" }, manager.FindMisspelledWords("fiel file").Select(m => m.Value));
			manager.SwitchLocale("de-DE");
			Assert.Empty(manager.FindMisspelledWords("fiel file"));
		}

		[Fact]
		public void IcuMessageEditorReturnsTheEditedMessageWithItsStructure()
		{
			const string source = "{VAR_PLURAL, plural, =0 {just now} other {minutes ago}}";
			using (var editor = new IcuMessageEditor(source, null, "de"))
			{
				editor.Show();
				var target = (RichTextBox)editor.Controls["richTextBoxTarget"];
				Assert.Equal(source, editor.Result);
				target.Select(target.Text.IndexOf("just now"), "just now".Length);
				target.SelectedText = "gerade eben";
				Assert.Equal("{VAR_PLURAL, plural, =0 {gerade eben} other {minutes ago}}", editor.Result);
			}
			using (var editor = new IcuMessageEditor(source, "Gerade eben", "de"))
			{
				editor.Show();
				Assert.Equal("Gerade eben", editor.Controls["richTextBoxTarget"].Text);
				Assert.Equal("Gerade eben", editor.Result);
			}
		}

		[Theory]
		[InlineData("{VAR_PLURAL, plural, =0 {none} other {<x id=\"INTERPOLATION\" equiv-text=\"{{ item?.count }}\" /> items}}", "{none}|{ items}")]
		[InlineData("{VAR_PLURAL, plural, =0 {none} other {{VAR_SELECT, select, male {he (m)} other {they}}}}", "{he (m)}|{they}|{none}")]
		[InlineData("{VAR_PLURAL, plural, =0 {{VAR_SELECT, select, male {he} other {they}}} other {many}}", "{he}|{they}|{many}")]
		[InlineData("Updated <x id=\"ICU\" equiv-text=\"{a, plural, other {x}}\" /> by <x id=\"ICU_1\" equiv-text=\"{b, select, other {y}}\" /> today", "Updated | by | today")]
		public void IcuToolGivesTheTranslatablePartsWithoutTheTags(string message, string parts)
		{
			var tool = new ICUMessageFormatTool();
			Assert.Equal(parts, string.Join("|", tool.IsICU(message) ? tool.ExtractTranslatablePartsFromICU(message) : tool.ExtractTranslatableParts(message)));
		}
	}
}
