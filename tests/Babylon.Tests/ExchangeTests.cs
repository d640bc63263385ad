using System.Collections.Generic;
using System.IO;
using System.Linq;
using Babylon.Common_UI;
using Babylon.ImportExport;
using Babylon.LocalizationSolution;
using GemBox.Spreadsheet;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class ExchangeTests : System.IDisposable
	{
		private readonly TestFiles _files = new TestFiles();
		private readonly LS _solution;

		// Two projects (App: Visual Studio, Lib: ASP.NET Core), each with Strings.resx (Hello, Bye) and Strings.de.resx (Hello); locales de and fr.
		public ExchangeTests()
		{
			var projects = new List<NewProjectParams>
			{
				new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _files.VisualStudioProject("App") },
				new NewVSDotNetCoreLocalizationProjectParams { Name = "Lib", StorageLocation = _files.VisualStudioProject("Lib") }
			};
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			_solution = SolutionManager.Instance.ActiveSolution;
			_solution.AddLocale("fr");
			Item("Lib", "Bye").SetLocaleText("fr", "Au revoir", false);
		}

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		private ResourceItem Item(string project, string name)
		{
			return _solution.Items.Single(i => i.ProjectName == project && i.Name == name);
		}

		private Dictionary<string, string> Texts()
		{
			return _solution.Items.SelectMany(i => i.LocaleItems.Select(l => (i.ProjectName + i.Fullname + l.Locale, l.Text)))
				.ToDictionary(t => t.Item1, t => t.Item2);
		}

		private static ExportDefinition Definition(string target, object source, params string[] locales)
		{
			return new ExportDefinition(target, locales.ToList(), source)
			{
				ExportToBeTranslated = true, ExportPartiallyTranslated = true, ExportChanged = true, ExportTranslated = true,
				ExportDoNotTranslate = true, ExportAutoTranslated = true, ExportToReview = true, ExportError = true, ExportApproved = true
			};
		}

		private static List<ImportResultItem> Import(IImporter importer, LocalizationProject project, ImportDefinition definition)
		{
			var rows = new List<ImportResultItem>();
			importer.Import(SolutionManager.Instance.ActiveSolution, project, definition, rows.Add);
			return rows;
		}

		private string ExportExcel(string name = "out.xlsx", object source = null)
		{
			string file = Path.Combine(_files.Folder, name);
			new FileExporter(Definition(file, source ?? _solution, "", "de", "fr")).Export((p, t, e) => { });
			return file;
		}

		private static ImportDefinition Everything(params string[] locales)
		{
			return new ImportDefinition { LocalesToImport = locales.ToList(), ImportQualityStatus = QualityStatus.ToReview };
		}

		[Fact]
		public void ExcelExportAndImportBringBackAnEditedCellAndChangeNothingElse()
		{
			string file = ExportExcel();
			var excel = new ExcelFile();
			excel.LoadXlsx(file, XlsxOptions.None);
			var sheet = excel.Worksheets[0];
			Assert.EndsWith("[de]", (string)sheet.Columns[6].Cells[0].Value);
			int row = Enumerable.Range(1, sheet.Rows.Count - 1).Single(r => sheet.Rows[r].Cells[2].Value as string == "Bye" && ((string)sheet.Rows[r].Cells[0].Value).Contains("Lib"));
			Assert.Equal("Au revoir", sheet.Rows[row].Cells[7].Value);
			sheet.Rows[row].Cells[7].Value = "Salut";
			excel.SaveXlsx(file);
			var before = Texts();

			var importer = new FileImporter(file);
			Assert.True(importer.ProjectInformationAvailable());
			Assert.Equal(new[] { "", "de", "fr" }, importer.GetLocales());
			var rows = Import(importer, null, Everything("", "de", "fr"));

			Assert.Equal(4, rows.Count);
			Assert.All(rows, r => Assert.Equal(ImportResult.None, r.Result));
			before[@"LibStrings.resx\Byefr"] = "Salut";
			Assert.Equal(before, Texts());
		}

		[Fact]
		public void AnApprovedStringIsOverwrittenOnlyWhenAsked()
		{
			string file = ExportExcel("lib.xls", _solution.GetProjectByName("Lib"));
			var bye = Item("Lib", "Bye");
			bye.GetLocaleItem("fr").QualityStatus = QualityStatus.Approved;
			bye.SetLocaleText("fr", "Salut", false);

			Import(new FileImporter(file), null, Everything("fr"));
			Assert.Equal("Salut", bye.GetLocaleItem("fr").Text);

			var definition = Everything("fr");
			definition.OverwriteApproved = true;
			Import(new FileImporter(file), null, definition);
			Assert.Equal("Au revoir", bye.GetLocaleItem("fr").Text);
			Assert.Equal(QualityStatus.ToReview, bye.GetLocaleItem("fr").QualityStatus);
		}

		[Fact]
		public void ExcelFileWithoutProjectColumnIsImportedIntoTheSolution()
		{
			var excel = new ExcelFile();
			var sheet = excel.Worksheets.Add("Test");
			string[] cells = { "File", "ResourceName", "InvariantNotes", "Translation Notes", "French [fr]", "Strings.resx", "Hello", "", "", "Bonjour" };
			for (int i = 0; i < cells.Length; i++)
				sheet.Columns[i % 5].Cells[i / 5].Value = cells[i];
			string file = Path.Combine(_files.Folder, "noproject.xls");
			excel.SaveXls(file);

			var rows = Import(new FileImporter(file), null, Everything("fr"));

			Assert.Equal(ImportResult.None, rows.Single().Result);
			Assert.Equal("Bonjour", Item("App", "Hello").GetLocaleItem("fr").Text);
		}

		[Fact]
		public void ExportToAnUnknownExtensionFails()
		{
			Assert.ThrowsAny<System.Exception>(() => ExportExcel("out.txt"));
		}

		[Fact]
		public void XliffExportAndImportRoundTripTheTranslations()
		{
			var lib = _solution.GetProjectByName("Lib");
			new XliffExporter(Definition(_files.Folder, lib, "de", "fr")).Export((p, t, e) => { });
			Assert.True(File.Exists(Path.Combine(_files.Folder, "de.xliff")));
			Item("Lib", "Bye").SetLocaleText("fr", "Salut", false);
			Item("Lib", "Hello").SetLocaleText("de", "Servus", false);

			var importer = new XliffImporter(Path.Combine(_files.Folder, "fr.xliff"));
			Assert.Equal(new[] { "fr" }, importer.GetLocales());
			var rows = Import(importer, lib, Everything("fr"));

			Assert.Equal(2, rows.Count);
			Assert.Equal("Au revoir", Item("Lib", "Bye").GetLocaleItem("fr").Text);
			Assert.Equal("Servus", Item("Lib", "Hello").GetLocaleItem("de").Text);
			Assert.Null(Item("App", "Bye").GetLocaleItem("fr"));
		}

		[Fact]
		public void ImportErrorsYieldTheirRows()
		{
			string file = ExportExcel();
			var excel = new ExcelFile();
			excel.LoadXlsx(file, XlsxOptions.None);
			excel.Worksheets[0].Rows[1].Cells[0].Value = "Unknown.csproj";
			excel.Worksheets[0].Rows[2].Cells[2].Value = "Unknown";
			excel.SaveXlsx(file);
			var rows = Import(new FileImporter(file), null, Everything("de"));
			Assert.Equal(new[] { ImportResult.UnknownProject, ImportResult.ResourceStringNotFound, ImportResult.None, ImportResult.None }, rows.Select(r => r.Result).ToArray());

			string xliff = _files.Write("it.xliff", "<xliff version=\"1.2\" xmlns=\"urn:oasis:names:tc:xliff:document:1.2\"><file original=\"\" datatype=\"plaintext\" source-language=\"en\" target-language=\"it\"><body>" +
				"<trans-unit id=\"App\\Strings.resx\\Hello\"><source>Hello</source><target>Ciao</target></trans-unit></body></file></xliff>");
			rows = Import(new XliffImporter(xliff), null, new ImportDefinition { Source = _solution, LocalesToImport = new List<string> { "it" } });
			Assert.Equal(ImportResult.LocaleNotFound, rows.Single().Result);

			_solution.AddLocale("it");
			File.WriteAllText(xliff, File.ReadAllText(xliff).Replace("Hello\"", "Nope\""));
			rows = Import(new XliffImporter(xliff), null, new ImportDefinition { Source = _solution, LocalesToImport = new List<string> { "it" } });
			Assert.Equal(ImportResult.ResourceStringNotFound, rows.Single().Result);
		}

		[Fact]
		public void LegacyImportCopiesTheTranslationsOfAnotherProject()
		{
			_files.Write("Old/Strings.resx", TestFiles.Resx("Hello", "Hello", "Bye", "Bye"));
			_files.Write("Old/Strings.it.resx", TestFiles.Resx("Bye", "Ciao"));
			string project = _files.Write("Old/Old.csproj", "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net48</TargetFramework></PropertyGroup></Project>");

			using (var dlg = new ImportFromProjectDlg())
			{
				Assert.Equal(2, dlg.Import(project));
			}

			Assert.Equal("Ciao", Item("App", "Bye").GetLocaleItem("it").Text);
			Assert.Equal("Ciao", Item("Lib", "Bye").GetLocaleItem("it").Text);
			Assert.Contains("it", _solution.Locales);
		}

		[Fact]
		public void AFileThatFailsToLoadLeavesNothingToImport()
		{
			string good = ExportExcel(), bad = _files.Write("bad.xlsx", "not a workbook"), file = good;
			using (var dlg = new ImportFromFileDlg(ImportExportFileType.Excel))
			using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
			{
				IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c) => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(k => All(k).Prepend(k));
				// Answers the open file dialog with the file (with the test's folder first where the dialog keeps the name) and the error message with OK.
				timer.Tick += (s, e) =>
				{
					var button = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f != dlg).SelectMany(All)
						.OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Visible && b.Enabled && (b.Text == "Open" || b.Text == "OK"));
					if (button?.Text == "Open")
					{
						var name = All(button.FindForm()).OfType<System.Windows.Forms.ComboBox>().First(b => b.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown);
						name.Text = name.Text == file ? _files.Folder : file;
					}
					button?.BeginInvoke(new System.Action(button.PerformClick));
				};
				dlg.Show();
				timer.Start();
				var select = dlg.Controls.Find("selectFileButtonEdit", true).Single().Controls.OfType<System.Windows.Forms.Button>().Single();
				var import = dlg.Controls.Find("importButton", true).Single();
				select.PerformClick();
				Assert.True(import.Enabled);

				file = bad;
				select.PerformClick();
				Assert.Equal(bad, dlg.Controls.Find("selectFileButtonEdit", true).Single().Text);
				Assert.False(import.Enabled);
			}
		}

		[Fact]
		public void ExchangeDialogsOpenWithTheSolutionsScopes()
		{
			using (var import = new ImportFromFileDlg(ImportExportFileType.Excel))
			using (var export = new ExportToFileDlg(ImportExportFileType.Xliff) { ActiveLocales = _solution.Locales })
			{
				import.Show();
				export.Show();
				Assert.Equal(3, ((DevExpress.XtraEditors.ImageComboBoxEdit)import.Controls.Find("filterImageComboBoxEdit", true).Single()).Properties.Items.Count);
				import.Close();
				export.Close();
			}
		}
	}
}
