using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.TranslationMemory;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class TranslationMemoryTests : System.IDisposable
	{
		private readonly TestFiles _files = new TestFiles();
		private TranslationMemoryManager Manager => TranslationMemoryManager.Instance;

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		// The test project's solution (invariant "en": Hello, Bye; de: Hello=Hallo) with locale fr added.
		private LS CreateSolution()
		{
			var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _files.VisualStudioProject() } };
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			SolutionManager.Instance.ActiveSolution.AddLocale("fr");
			return SolutionManager.Instance.ActiveSolution;
		}

		private static ResourceItem Item(LS solution, string name) => solution.Items.Single(i => i.Name == name);

		private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

		private TranslationMemoryStore CreateMemory(string name = "Test.tm")
		{
			return Manager.CreateTranslationMemory(Path.Combine(_files.Folder, name));
		}

		private static void AddUnit(TranslationMemoryStore store, string source, params string[] localeTexts)
		{
			TranslationUnit unit = store.CreateUnit("en", source);
			for (int i = 0; i < localeTexts.Length; i += 2)
				unit.AddSegment(localeTexts[i], localeTexts[i + 1]);
		}

		[Fact]
		public void ExportWritesTranslatedStringsAndReplacesDuplicatesOnlyWhenAsked()
		{
			LS solution = CreateSolution();
			Item(solution, "Bye").SetLocaleText("fr", "Au revoir", false);
			Item(solution, "Hello").SetLocaleText("fr", "", false);
			string file = Path.Combine(_files.Folder, "Test.tm");
			TranslationMemoryStore store = Manager.CreateTranslationMemory(file);

			using (var dlg = new ExportDlg())
			{
				dlg.Show();
				// A change of scope clears the chosen locales, and with them Export.
				Find<ComboBoxEdit>(dlg, "sourceLocaleComboBoxEdit").SelectedIndex = 0;
				Find<SimpleButton>(dlg, "selectAllSimpleButton").PerformClick();
				Assert.True(Find<SimpleButton>(dlg, "exportButton").Enabled);
				Find<ImageComboBoxEdit>(dlg, "filterImageComboBoxEdit").SelectedIndex = 1;
				Assert.False(Find<SimpleButton>(dlg, "exportButton").Enabled);
				List<ResourceItem> fr = dlg.GetItemsToBeExported(null, "", "fr", false, false);
				Assert.Equal(new[] { "Bye" }, fr.Select(i => i.Name).ToArray());
				Assert.Equal(1, Manager.ExportToTranslationMemory(fr, "", "fr", false));
				Assert.Equal(1, Manager.ExportToTranslationMemory(dlg.GetItemsToBeExported(null, "", "de", false, false), "", "de", false));
				dlg.Close();
			}
			// An empty translation never enters the memory.
			Assert.Equal(0, Manager.ExportToTranslationMemory(new List<ResourceItem> { Item(solution, "Hello") }, "", "fr", true));
			Assert.Null(store.Translate("en", "fr", "Hello"));

			Item(solution, "Bye").SetLocaleText("fr", "Salut", false);
			Assert.Equal(0, Manager.ExportToTranslationMemory(solution.Items, "", "fr", false));
			Assert.Equal("Au revoir", store.Translate("en", "fr", "Bye"));
			Assert.Equal(1, Manager.ExportToTranslationMemory(solution.Items, "", "fr", true));

			TranslationMemoryStore reopened = Manager.OpenTranslationMemory(file);
			Assert.NotSame(store, reopened);
			Assert.Equal("Salut", reopened.Translate("en", "fr", "Bye"));
			Assert.Equal("Hallo", reopened.Translate("en", "de", "Hello"));
			Assert.Equal(2, reopened.TranslationUnits.Count);
		}

		[Fact]
		public void TranslationFillsStringsFromTheMemoryButNeverApprovedOnes()
		{
			LS solution = CreateSolution();
			ResourceItem bye = Item(solution, "Bye");
			bye.SetLocaleText("fr", "Tchao", false);
			bye.GetLocaleItem("fr").QualityStatus = QualityStatus.Approved;
			TranslationMemoryStore store = CreateMemory();
			AddUnit(store, "Hello", "fr", "Bonjour");
			AddUnit(store, "Bye", "fr", "Au revoir");

			using (var dlg = new TMTranslationDlg())
			{
				dlg.Show();
				Find<ComboBoxEdit>(dlg, "sourceLocaleComboBoxEdit").SelectedIndex = solution.Locales.IndexOf("");
				Find<ComboBoxEdit>(dlg, "targetLocaleComboBoxEdit").SelectedIndex = solution.Locales.Where(l => l != "").ToList().IndexOf("fr");
				Find<SimpleButton>(dlg, "translateButton").PerformClick();
				Assert.Equal("1", Find<LabelControl>(dlg, "translationsCountLabelControl").Text);
				// A change of scope clears the chosen locales, and with them Translate.
				Find<ImageComboBoxEdit>(dlg, "filterImageComboBoxEdit").SelectedIndex = 1;
				Assert.False(Find<SimpleButton>(dlg, "translateButton").Enabled);
				dlg.Close();
			}

			LocaleItem hello = Item(solution, "Hello").GetLocaleItem("fr");
			Assert.Equal("Bonjour", hello.Text);
			Assert.Equal(QualityStatus.AutoTranslated, hello.QualityStatus);
			Assert.Equal("Tchao", bye.GetLocaleItem("fr").Text);
			Assert.Equal(QualityStatus.Approved, bye.GetLocaleItem("fr").QualityStatus);
		}

		[Fact]
		public void TmxWrittenFromOneMemoryIsReadIntoAnotherWithTheSameUnits()
		{
			CreateSolution();
			TranslationMemoryStore store = CreateMemory();
			AddUnit(store, "Hello", "de", "Hallo", "fr", "Bonjour");
			AddUnit(store, "Bye", "de", "Tschüss");
			string tmx = Path.Combine(_files.Folder, "Test.tmx");
			using (var dlg = new TMXExportDlg())
			{
				dlg.Show();
				Assert.Equal(1, Find<CheckedListBoxControl>(dlg, "sourceLocalesCheckedListBoxControl").Items.Count);
				Assert.Equal(2, dlg.WriteTmx(tmx, new List<string> { "en" }, new List<string> { "de", "fr" }));
				dlg.Close();
			}

			TranslationMemoryStore imported = CreateMemory("Imported.tm");
			AddUnit(imported, "Hello", "es", "Hola");
			using (var dlg = new TMXImportDlg())
			{
				dlg.Show();
				Assert.Equal(2, TMXImportDlg.ImportTmx(tmx, imported));
				dlg.Close();
			}

			Assert.Equal(2, imported.TranslationUnits.Count);
			Assert.Equal(new[] { "de", "en", "es", "fr" }, imported.GetUnit("en", "Hello").Segments.Keys.OrderBy(k => k).ToArray());
			Assert.Equal("Bonjour", imported.Translate("en", "fr", "Hello"));
			Assert.Equal("Hola", imported.Translate("en", "es", "Hello"));
			Assert.Equal("Tschüss", imported.Translate("en", "de", "Bye"));
			Assert.Null(imported.Translate("en", "fr", "Bye"));
		}

		[Fact]
		public void EditedAndDeletedUnitsAreSavedToTheMemoryFile()
		{
			TranslationMemoryStore store = CreateMemory();
			AddUnit(store, "Hello", "de", "Hallo");
			AddUnit(store, "Bye", "de", "Tschüss");
			using (var dlg = new TMEditDlg())
			{
				dlg.Show();
				Assert.Equal(2, Find<GridControl>(dlg, "gridControl").DefaultView.DataRowCount);
				dlg.Close();
			}

			store.GetUnit("en", "Hello").Segments["de"] = "Servus";
			store.RemoveUnit(store.GetUnit("en", "Bye"));
			Manager.SaveTranslationMemory();

			TranslationMemoryStore reopened = Manager.OpenTranslationMemory(Manager.GetOpenFilename());
			Assert.Equal("Servus", reopened.Translate("en", "de", "Hello"));
			Assert.Null(reopened.GetUnit("en", "Bye"));
		}

		[Fact]
		public void MissingOrBrokenFilesAndUnsupportedTmxAreRefused()
		{
			TranslationMemoryStore store = CreateMemory();
			string missing = Path.Combine(_files.Folder, "Missing.tm");
			Assert.Equal(missing, Assert.Throws<FileNotFoundException>(() => Manager.OpenTranslationMemory(missing)).Filename);
			Assert.Throws<FileReadException>(() => Manager.OpenTranslationMemory(_files.Write("Broken.tm", "<TranslationMemory><Unit")));
			Assert.Throws<FileReadException>(() => Manager.OpenTranslationMemory(_files.Write("Other.tm", "<TranslationMemory><Unit SourceLocale=\"en\"/></TranslationMemory>")));
			Assert.Same(store, Manager.ActualTMStore);

			string tu = "<body><tu srclang=\"fr\"><tuv xml:lang=\"fr\"><seg>Oui</seg></tuv><tuv xml:lang=\"de\"><seg>Ja</seg></tuv></tu></body></tmx>";
			string html = _files.Write("Html.tmx", "<tmx version=\"1.4\"><header datatype=\"html\" segtype=\"sentence\" srclang=\"fr\"/>" + tu);
			Assert.Equal(Properties.Resources.txt_TMXOnlyPlainTextSupported, Assert.Throws<FileReadException>(() => TMXImportDlg.ImportTmx(html, store)).Message);
			string other = _files.Write("Other.tmx", "<tmx version=\"1.4\"><header datatype=\"plaintext\" segtype=\"sentence\" srclang=\"en\"/>" + tu);
			Assert.Contains("fr", Assert.Throws<FileReadException>(() => TMXImportDlg.ImportTmx(other, store)).Message);
			Assert.Empty(store.TranslationUnits);
		}
	}
}
