using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Babylon.Properties;
using DevExpress.XtraEditors;
using Babylon.LocalizationSolution;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class DialogsTests : IDisposable
	{
		private readonly TestFiles _files = new TestFiles();
		private readonly LS _solution;

		public DialogsTests()
		{
			var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _files.VisualStudioProject() } };
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			_solution = SolutionManager.Instance.ActiveSolution;
		}

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		/// <summary>
		/// Stands for the main window's view: counts the refreshes a dialog asks for.
		/// </summary>
		private class View : RealProxy
		{
			public int Refreshes;

			public View() : base(typeof(IView)) { }

			public IView Instance { get { return (IView)GetTransparentProxy(); } }

			public override IMessage Invoke(IMessage msg)
			{
				var call = (IMethodCallMessage)msg;
				if (call.MethodName == "Refresh")
					Refreshes++;
				return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
			}
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		private static ResourceItem Item(LS solution, string name)
		{
			return solution.Items.Single(i => i.Name == name);
		}

		[Fact]
		public void EachDialogIsCreatedAndShownWithItsResources()
		{
			var forms = new Func<Form>[]
			{
				() => new SelectLocaleDlg(),
				() => new SwapLocalesDlg { ActiveLocales = _solution.Locales, View = new View().Instance },
				() => new CopyToLocaleDlg { ActiveLocales = _solution.Locales, View = new View().Instance },
				() => new AboutDlg(),
				() => new SettingsDlg(),
				() => new ReviewDlg(),
				() => new StatisticsDlg(),
				() => new Verifier.VerifierDlg { Solution = _solution },
			};
			foreach (var create in forms)
			{
				using (Form form = create())
				{
					form.Show();
					Assert.True(form.Visible);
					Assert.False(string.IsNullOrEmpty(form.Text), form.Name);
					form.Close();
				}
			}
		}

		[Fact]
		public void AboutDlgShowsThatNoLicenceIsLoaded()
		{
			using (var dlg = new AboutDlg())
			{
				dlg.Show();
				Assert.Equal(Resources.txt_DemoLicense, Find<LabelControl>(dlg, "licenseeLabelControl").Text);
				dlg.Close();
			}
		}

		[Fact]
		public void SelectLocaleDlgLeavesOutTheExcludedLocales()
		{
			using (var dlg = new SelectLocaleDlg { LocalesToExclude = _solution.Locales })
			{
				dlg.Show();
				var names = Find<ListBoxControl>(dlg, "localesListBoxControl").Items.Cast<object>().Select(i => i.ToString()).ToList();
				Assert.DoesNotContain(names, n => n.EndsWith("[de]"));
				Assert.Contains(names, n => n.EndsWith("[fr]"));
				dlg.Close();
			}
		}

		[Fact]
		public void CopyToLocaleDlgCopiesTheInvariantWhereTheTargetIsEmpty()
		{
			var view = new View();
			using (var dlg = new CopyToLocaleDlg { ActiveLocales = _solution.Locales, View = view.Instance })
			{
				dlg.Show();
				var source = Find<ComboBoxEdit>(dlg, "sourceComboBoxEdit");
				source.SelectedIndex = _solution.Locales.IndexOf("");
				Find<ComboBoxEdit>(dlg, "targetComboBoxEdit").SelectedIndex = 0;
				Find<RadioGroup>(dlg, "copyBehaviorRadioGroup").SelectedIndex = 1;
				Find<SimpleButton>(dlg, "copyButton").PerformClick();
				dlg.Close();
			}
			Assert.Equal("Bye", Item(_solution, "Bye").GetLocaleItem("de").Text);
			Assert.Equal("Hallo", Item(_solution, "Hello").GetLocaleItem("de").Text);
			Assert.Equal(1, view.Refreshes);
		}

		[Fact]
		public void StatisticsDlgShowsOneRowPerLocale()
		{
			using (var dlg = new StatisticsDlg())
			{
				dlg.Show();
				var rows = (List<StatisticsRecord>)Find<DevExpress.XtraGrid.GridControl>(dlg, "gridControl").DataSource;
				Assert.Equal(new[] { "", "de" }, rows.Select(r => r.Locale).OrderBy(l => l));
				Assert.Equal(1, rows.Single(r => r.Locale == "de").TranslatedCount);
				dlg.Close();
			}
		}

		[Fact]
		public void ReviewDlgStaysOnItsLastItemWhenTheListShrinks()
		{
			_solution.AddLocale("fr");
			Item(_solution, "Hello").SetLocaleText("fr", "Bonjour", false);
			Item(_solution, "Bye").SetLocaleText("fr", "Au revoir", false);
			using (var dlg = new ReviewDlg())
			{
				dlg.Show();
				Find<SimpleButton>(dlg, "nextButton").PerformClick();
				Find<ComboBoxEdit>(dlg, "locale2ComboBoxEdit").SelectedIndex = 0;
				Assert.EndsWith("Hello", Find<Label>(dlg, "itemLabel").Text);
				Assert.Equal("Hallo", Find<MemoEdit>(dlg, "locale1MemoEdit").Text);
				dlg.Close();
			}
		}

		[Fact]
		public void ReviewDlgApproveAndNextClearsTheShownError()
		{
			LocaleItem hallo = Item(_solution, "Hello").GetLocaleItem("de");
			hallo.QualityStatus = QualityStatus.Error;
			hallo.Error = "Wrong word";
			using (var dlg = new ReviewDlg())
			{
				dlg.Show();
				Assert.Equal("Wrong word", Find<MemoEdit>(dlg, "locale1ErrorMemoEdit").Text);
				Find<SimpleButton>(dlg, "approveNextButton").PerformClick();
				dlg.Close();
			}
			Assert.Equal(QualityStatus.Approved, hallo.QualityStatus);
			Assert.Equal("", hallo.Error);
		}

		[Fact]
		public void ReviewDlgLeavesTheLastItemWhenTheChosenLocaleHasNoneToReview()
		{
			_solution.AddLocale("fr");
			LocaleItem hallo = Item(_solution, "Hello").GetLocaleItem("de");
			using (var dlg = new ReviewDlg())
			{
				dlg.Show();
				Find<ComboBoxEdit>(dlg, "locale1ComboBoxEdit").SelectedIndex = 0;
				Assert.False(Find<SimpleButton>(dlg, "approveNextButton").Enabled);
				Find<SimpleButton>(dlg, "locale1ApprovedButton").PerformClick();
				dlg.Close();
			}
			Assert.NotEqual(QualityStatus.Approved, hallo.QualityStatus);
		}
	}
}
