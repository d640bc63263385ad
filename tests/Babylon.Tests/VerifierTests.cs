using System.Collections.Generic;
using System.Linq;
using Babylon.Properties;
using Babylon.Verifier;
using DevExpress.XtraEditors;
using Babylon.LocalizationSolution;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	public class VerifierTests
	{
		private static ResourceItem Item(string name, string invariant, string german)
		{
			var item = new ResourceItem("Form1.resx", name);
			item.SetLocaleText("", invariant, false);
			item.SetLocaleText("de", german, false);
			return item;
		}

		private static IVerifier Create(string check, ResourceItemList items, List<string> locales)
		{
			switch (check)
			{
				case "format": return new StringFormatVerifier(items, locales, new StringFormats().Items[Resources.stringFormat_DotNet]);
				case "java": return new StringFormatVerifier(items, locales, new StringFormats().Items[Resources.stringFormat_Java]);
				case "delphi": return new StringFormatVerifier(items, locales, new StringFormats().Items[Resources.stringFormat_Delphi]);
				case "punctuation": return new PunctuationVerifier(items, locales);
				case "spacing": return new SpacingVerifier(items, locales);
				case "shortcut": return new MenuShortcutVerifier(items, locales);
				case "length": return new StringLengthVerifier(items, locales, 200);
				default: return new ConsistencyVerifier(items, locales);
			}
		}

		[Theory]
		[InlineData("format", "{0} of {1}", "{1} von {0}", "Hello {0}", "Hallo", "txt_vfy_StringFormatError", "{0}", "")]
		[InlineData("java", "%1$s of %2$d", "%2$d von %1$s", "%1$s files", "Dateien", "txt_vfy_StringFormatError", "%1$s", "")]
		[InlineData("delphi", "%s of %d", "%d von %s", "%s files", "Dateien", "txt_vfy_StringFormatError", "%s", "")]
		[InlineData("punctuation", "Done.", "Fertig.", "Saved.", "Gespeichert!", "txt_vfy_PunctuationError", "!", "Gespeichert!")]
		[InlineData("spacing", " of ", " von ", "Name: ", "Name:", "txt_vfy_SpacingError", "Name:", null)]
		[InlineData("shortcut", "&File", "&Datei", "&Print", "&Drucken", "txt_vfy_MenuShortcutError", "D", "Form1.resx", "clean")]
		[InlineData("length", "Open", "Öffnen", "Open", "Öffnen Sie die Datei", "txt_vfy_StringLengthError", "8", "Öffnen Sie die Datei", "500")]
		[InlineData("consistency", "Open", "Öffnen", "Open", "Aufmachen", "txt_vfy_ConsistencyError", "Open", "Aufmachen", "Öffnen")]
		public void EachVerifierFindsItsFaultAndPassesACleanString(string check, string cleanSource, string cleanTarget,
			string faultySource, string faultyTarget, string message, params string[] args)
		{
			ResourceItem clean = Item("clean", cleanSource, cleanTarget), faulty = Item("faulty", faultySource, faultyTarget);
			IVerifier verifier = Create(check, new ResourceItemList { clean, faulty }, new List<string> { "", "de" });

			Assert.False(verifier.Verify());

			string expected = string.Format(Resources.ResourceManager.GetString(message), args.Where(a => a != null).ToArray());
			Assert.Equal(expected, faulty.GetLocaleItem("de").Error);
			Assert.Equal(QualityStatus.ErrorVerifier, faulty.GetLocaleItem("de").QualityStatus);
			Assert.NotEqual(QualityStatus.ErrorVerifier, clean.GetLocaleItem("de").QualityStatus);
			Assert.Equal(expected, verifier.Result.Errors.Single().Message);
			Assert.Equal(2, verifier.Result.CheckedCount);
		}
	}

	[Collection("SolutionManager")]
	public class VerifierDlgTests
	{
		[Fact]
		public void VerifierDlgMarksFaultyTranslationsAndTakesBackMarksOnceMended()
		{
			using (var files = new TestFiles())
			{
				var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = files.VisualStudioProject() } };
				SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
				LS solution = SolutionManager.Instance.ActiveSolution;
				LocaleItem hallo = solution.Items.Single(i => i.Name == "Hello").GetLocaleItem("de");
				hallo.Text = "Hallo!";

				using (var dlg = new VerifierDlg { Solution = solution })
				{
					dlg.Show();
					var verify = (SimpleButton)dlg.Controls.Find("verifyButton", true)[0];
					verify.PerformClick();
					Assert.Equal(QualityStatus.ErrorVerifier, hallo.QualityStatus);
					Assert.Equal(string.Format(Resources.txt_vfy_PunctuationError, "!", "Hallo!"), hallo.Error);

					hallo.Text = "Hallo";
					verify.PerformClick();
					Assert.Equal(QualityStatus.ToReview, hallo.QualityStatus);
					Assert.Equal("", hallo.Error);
					dlg.Close();
				}
				SolutionManager.Instance.CloseSolution();
			}
		}
	}
}
