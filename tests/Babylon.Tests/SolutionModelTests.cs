using System.Collections.Generic;
using System.IO;
using System.Linq;
using Babylon.CopyToLocale;
using Babylon.LocalizationSolution;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class SolutionModelTests : System.IDisposable
	{
		private readonly TestFiles _files = new TestFiles();

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		private LS CreateSolution()
		{
			var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _files.VisualStudioProject() } };
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			return SolutionManager.Instance.ActiveSolution;
		}

		private static ResourceItem Item(LS solution, string name)
		{
			return solution.Items.Single(i => i.Name == name);
		}

		[Fact]
		public void NewSolutionReadsTheVisualStudioProjectsStrings()
		{
			LS solution = CreateSolution();
			solution.SynchronizeAsync(null, null).Wait();

			Assert.Equal(new[] { "Bye", "Hello" }, solution.Items.Select(i => i.Name).ToArray());
			Assert.Equal("Hallo", Item(solution, "Hello").GetLocaleItem("de").Text);
			Assert.Equal("Hello", Item(solution, "Hello").GetLocaleItem("nn-nn").Text);
			Assert.Equal(TranslationStatus.PartiallyTranslated, Item(solution, "Hello").GetTranslationStatus(new List<string> { "", "de", "fr" }));
			Assert.Contains("de", solution.Locales);
		}

		[Fact]
		public void EditsAreUndoneAndRedone()
		{
			LS solution = CreateSolution();
			solution.AddLocale("fr");
			ResourceItem bye = Item(solution, "Bye");

			bye.SetLocaleText("fr", "Au revoir", true);
			bye.GetLocaleItem("fr").Text = "Salut";

			ResourceItem undone = solution.Undo();
			Assert.Same(bye, undone);
			Assert.Equal("Au revoir", bye.GetLocaleItem("fr").Text);
			solution.Undo();
			Assert.Null(bye.GetLocaleItem("fr"));
			Assert.False(solution.CanUndo());

			Assert.Same(bye, solution.Redo());
			Assert.Equal("Au revoir", bye.GetLocaleItem("fr").Text);
			bye.GetLocaleItem("fr").Text = "Bonjour";
			Assert.Equal("Bonjour", Item(solution, "Bye").GetLocaleItem("fr").Text);
		}

		[Fact]
		public void TheSolutionsListOfAllStringsFollowsTheirEdits()
		{
			LS solution = CreateSolution();
			ResourceItemList items = solution.Items;
			var changed = new List<string>();
			items.ItemChanged += (s, e) => changed.Add(e.ResourceItem.Name);

			Item(solution, "Hello").GetLocaleItem("de").Text = "Servus";

			Assert.Equal(new[] { "Hello" }, changed);
			Assert.True(items.CanUndo());
		}

		[Fact]
		public void UndoAfterAnExclusionUndoesTheEditOfAnotherString()
		{
			LS solution = CreateSolution();
			Item(solution, "Bye").SetLocaleText("de", "Tschüss", true);
			Item(solution, "Hello").GetLocaleItem("de").Text = "Servus";

			((LocalizationProject)solution.Projects[0]).ExcludeItem(Item(solution, "Bye"));

			Assert.Same(Item(solution, "Hello"), solution.Undo());
			Assert.Equal("Hallo", Item(solution, "Hello").GetLocaleItem("de").Text);
			Assert.False(solution.CanUndo());
		}

		[Fact]
		public void SavedSolutionReopensWithItsStringsAndIsUnchanged()
		{
			LS solution = CreateSolution();
			solution.AddLocale("fr");
			Item(solution, "Bye").SetLocaleText("fr", "Au revoir", true);
			Item(solution, "Bye").GetLocaleItem("fr").QualityStatus = QualityStatus.Approved;
			string file = Path.Combine(_files.Folder, "Test.bsl");

			Assert.True(SolutionManager.Instance.SaveSolution(file));
			Assert.False(solution.Changed);
			SolutionManager.Instance.CloseSolution();
			Assert.True(SolutionManager.Instance.OpenSolution(file));

			LS reopened = SolutionManager.Instance.ActiveSolution;
			Assert.False(reopened.Changed);
			Assert.Equal(file, SolutionManager.Instance.SolutionFilename);
			Assert.Equal(new[] { "", "de", "fr" }, reopened.Locales.OrderBy(l => l).ToArray());
			LocaleItem fr = Item(reopened, "Bye").GetLocaleItem("fr");
			Assert.Equal("Au revoir", fr.Text);
			Assert.Equal(QualityStatus.Approved, fr.QualityStatus);
			Assert.Equal(TranslationStatus.Translated, fr.TranslationStatus);
			Assert.Equal("Hallo", Item(reopened, "Hello").GetLocaleItem("de").Text);
			Assert.Same(reopened.Projects[0], Item(reopened, "Hello").Project);

			Item(reopened, "Hello").GetLocaleItem("de").Text = "Servus";
			Assert.True(reopened.Changed);
			Assert.True(reopened.CanUndo());
		}

		[Fact]
		public void CopyToLocaleCopiesTheChosenQualityStatuses()
		{
			LS solution = CreateSolution();
			solution.AddLocale("de-AT");
			Item(solution, "Hello").GetLocaleItem("de").QualityStatus = QualityStatus.Approved;
			Item(solution, "Bye").SetLocaleText("de", "Tschüss", false);
			Item(solution, "Bye").GetLocaleItem("de").QualityStatus = QualityStatus.Error;
			var param = new CopyToLocaleParams { CopyApprovedStrings = true, CopyBehavior = CopyBehavior.CopyAll, CopyQualitiyStatusBehavior = CopyQualitiyStatusBehavior.CopyQualityStatusFromSource };

			solution.CopyToLocale("de", "de-AT", param, p => { });

			Assert.Equal("Hallo", Item(solution, "Hello").GetLocaleItem("de-AT").Text);
			Assert.Equal(QualityStatus.Approved, Item(solution, "Hello").GetLocaleItem("de-AT").QualityStatus);
			Assert.Null(Item(solution, "Bye").GetLocaleItem("de-AT"));

			param.CopyQualitiyStatusBehavior = CopyQualitiyStatusBehavior.SetQualityStatusToReview;
			param.CopyErrorStrings = true;
			param.CopyBehavior = CopyBehavior.CopyOnlyIfDestinationIsEmpty;
			Item(solution, "Hello").SetLocaleText("de", "Grüß dich", true);
			solution.CopyToLocale("de", "de-AT", param, p => { });

			Assert.Equal("Hallo", Item(solution, "Hello").GetLocaleItem("de-AT").Text);
			Assert.Equal("Tschüss", Item(solution, "Bye").GetLocaleItem("de-AT").Text);
			Assert.Equal(QualityStatus.ToReview, Item(solution, "Bye").GetLocaleItem("de-AT").QualityStatus);
		}

		[Fact]
		public void SwappingTheInvariantGivesTheOldInvariantItsLocale()
		{
			LS solution = CreateSolution();

			solution.SwapLocales("", "de", "en", p => { });

			Assert.Equal("de", solution.InvariantLocale);
			Assert.Equal("Hallo", Item(solution, "Hello").GetLocaleItem("").Text);
			Assert.Equal("Hello", Item(solution, "Hello").GetLocaleItem("en").Text);
			Assert.Equal("Bye", Item(solution, "Bye").GetLocaleItem("").Text);
			Assert.Contains("en", solution.Locales);
			Assert.DoesNotContain("de", solution.Locales);
		}

		[Fact]
		public void StatisticsCountPerLocale()
		{
			LS solution = CreateSolution();
			Item(solution, "Hello").GetLocaleItem("de").QualityStatus = QualityStatus.Approved;

			StatisticsRecord de = solution.GetStatistics(null).Single(r => r.Locale == "de");
			StatisticsRecord invariant = solution.GetStatistics(null).Single(r => r.Locale == "");

			Assert.Equal(1, de.StringCount);
			Assert.Equal(1, de.TranslatedCount);
			Assert.Equal(1, de.ToBeTranslatedCount);
			Assert.Equal(1, de.ApprovedCount);
			Assert.Equal(2, invariant.StringCount);
			Assert.Equal(8, invariant.CharCount);
		}

		[Fact]
		public void ChangingTheInvariantMarksTranslationsChanged()
		{
			LS solution = CreateSolution();
			ResourceItem hello = Item(solution, "Hello");

			hello.SetLocaleText("", "Hello!", true);

			Assert.Equal(TranslationStatus.Changed, hello.GetLocaleItem("de").TranslationStatus);
			Assert.Equal(TranslationStatus.Changed, hello.GetTranslationStatus(new List<string> { "", "de" }));
		}

		[Fact]
		public void OpeningAMissingOrBrokenFileRaisesTheFileExceptionsTheWindowCatches()
		{
			string broken = _files.Write("broken.bsl", "<LocalizationSolution><Projects>");

			var missing = Assert.Throws<FileNotFoundException>(() => LocalizationSolutionSerializer.DeserializeSolution(Path.Combine(_files.Folder, "none.bsl")));
			var read = Assert.Throws<FileReadException>(() => LocalizationSolutionSerializer.DeserializeSolution(broken));

			Assert.Equal(broken, read.Filename);
			Assert.EndsWith("none.bsl", missing.Filename);
		}

		[Fact]
		public void ALicenceTextIsRefused()
		{
			LicenseManager.Instance.WriteLicense("Licensee=Test\nExpires=2099-12-31\nKey=0000");

			Assert.False(LicenseManager.Instance.HasLicense());
			Assert.False(LicenseManager.Instance.IsTimeLimited());
			Assert.Null(LicenseManager.Instance.Licensee);
		}
	}
}
