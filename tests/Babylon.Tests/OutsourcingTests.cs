using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.Outsourcing;
using Babylon.Preview;
using Babylon.Properties;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class OutsourcingTests : System.IDisposable
	{
		readonly TestFiles _files = new TestFiles();

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		static ResourceItem Item(LS solution, string name) => solution.Items.Single(i => i.Name == name);

		/// <summary>
		/// A saved solution (App: Hello, Bye; locales de and fr) with a job for de, and its package written as Job.btp.
		/// </summary>
		LS CreateSolutionAndPackage(out string solutionFile, out string packageFile)
		{
			var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _files.VisualStudioProject() } };
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			LS solution = SolutionManager.Instance.ActiveSolution;
			solution.SynchronizeAsync(null, null).Wait();
			solution.AddLocale("fr");
			Item(solution, "Bye").SetLocaleText("fr", "Au revoir", false);
			solution.AddTranslationJob(new TranslationJob { JobName = "Job", TargetLocales = new List<string> { "de" }, Notes = "Be brief", AllowMachineTranslation = true });
			solutionFile = Path.Combine(_files.Folder, "Test.bsl");
			Assert.True(SolutionManager.Instance.SaveSolution(solutionFile));

			packageFile = Path.Combine(_files.Folder, "Job.btp");
			LocalizationSolutionSerializer.SerializeSolution(packageFile, solution.CreateTranslationPackage(solution.TranslationJobs[0], true));
			return solution;
		}

		[Fact]
		public void PackageHoldsTheJobsLocaleAndItsPreviewDataIsExtractedOnOpening()
		{
			CreateSolutionAndPackage(out _, out string packageFile);

			Assert.True(File.Exists(Path.ChangeExtension(packageFile, ".bpp")));
			Assert.True(SolutionManager.Instance.OpenSolution(packageFile));
			LS package = SolutionManager.Instance.ActiveSolution;
			Assert.True(package.IsTranslationPackage);
			Assert.Equal(new[] { "", "de" }, package.Locales.OrderBy(l => l));
			Assert.Null(Item(package, "Bye").GetLocaleItem("fr"));
			Assert.Equal("Be brief", Assert.Single(package.TranslationJobs).Notes);
			Assert.True(PreviewDataManager.Instance.PreviewDataAvailable);
			Assert.True(File.Exists(Path.Combine(PreviewDataManager.Instance.GetPreviewDataDir(), "App", "Strings.resx")));
		}

		[Fact]
		public void TranslatedPackageIsReceivedBackIntoTheSolution()
		{
			CreateSolutionAndPackage(out string solutionFile, out string packageFile);
			Assert.True(SolutionManager.Instance.OpenSolution(packageFile));
			LS package = SolutionManager.Instance.ActiveSolution;
			Item(package, "Bye").SetLocaleText("de", "Tschüss", true);
			Item(package, "Bye").GetLocaleItem("de").QualityStatus = QualityStatus.ToReview;
			Assert.True(SolutionManager.Instance.SaveSolution(packageFile));

			Assert.True(SolutionManager.Instance.OpenSolution(solutionFile));
			LS solution = SolutionManager.Instance.ActiveSolution;
			var rows = new List<TranslationJobImportResultItem>();
			Assert.Equal(1, ImportOutsourcedItems.Import(solution, LocalizationSolutionSerializer.DeserializeSolution(packageFile), rows.Add));

			Assert.Equal("Tschüss", Item(solution, "Bye").GetLocaleItem("de").Text);
			Assert.Equal(QualityStatus.ToReview, Item(solution, "Bye").GetLocaleItem("de").QualityStatus);
			Assert.Equal("Hallo", Item(solution, "Hello").GetLocaleItem("de").Text);
			Assert.Equal("Au revoir", Item(solution, "Bye").GetLocaleItem("fr").Text);
			TranslationJobImportResultItem row = Assert.Single(rows);
			Assert.True(row.Success);
			Assert.Equal(new[] { "App", "Bye", "de" }, new[] { row.ProjectName, row.ResourceName, row.Locale });
		}

		[Fact]
		public void WithoutALicenceReceivingIntoAChangedNeverSavedSolutionNeitherSavesNorThrows()
		{
			string packageFile = Path.Combine(_files.Folder, "Job.btp"), solutionFile = Path.Combine(_files.Folder, "Test.bsl");
			using (var form = new MainForm())
			using (var dlg = new ReceiveTranslationDlg())
			using (var timer = new Timer { Interval = 200 })
			{
				form.Show();
				var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _files.VisualStudioProject() } };
				SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
				LS solution = SolutionManager.Instance.ActiveSolution;
				solution.SynchronizeAsync(null, null).Wait();
				solution.AddTranslationJob(new TranslationJob { JobName = "Job", TargetLocales = new List<string> { "de" } });
				LocalizationSolutionSerializer.SerializeSolution(packageFile, solution.CreateTranslationPackage(solution.TranslationJobs[0], false));
				var answered = new HashSet<string>();
				IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => All(k).Prepend(k));
				// Answers Mono's message that the dialog's folder is gone with OK, "save first?" with Yes, and the open and
				// save file dialogs with the package and the solution file (with the test's folder first where a dialog that shows a
				// virtual folder keeps the file name); clicks are posted, so that a dialog they open gets its answer too.
				string[] answers = { "OK", "Yes", "Open", "Save" };
				timer.Tick += (s, e) =>
				{
					var buttons = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<Button>().Where(b => b.Visible && b.Enabled && answers.Contains(b.Text)).ToList();
					Button button = buttons.OrderBy(b => System.Array.IndexOf(answers, b.Text)).FirstOrDefault();
					if (button != null)
						answered.Add(button.Text);
					if (button?.Text == "Open" || button?.Text == "Save")
					{
						ComboBox name = All(button.FindForm()).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown);
						string file = button.Text == "Open" ? packageFile : solutionFile;
						name.Text = name.Text == file ? _files.Folder : file;
					}
					button?.BeginInvoke(new System.Action(button.PerformClick));
				};
				dlg.Solution = solution;
				dlg.Show();
				timer.Start();

				dlg.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();

				Assert.False(File.Exists(solutionFile));
				Assert.Superset(new HashSet<string> { "Open", "Yes", "Save" }, answered);
				Assert.True(solution.Changed);
				Assert.Null(dlg.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource);
			}
		}

		[Fact]
		public void PackageOfAnotherSolutionAndUnknownStringsGiveFailedRows()
		{
			LS solution = CreateSolutionAndPackage(out _, out string packageFile);
			LS package = LocalizationSolutionSerializer.DeserializeSolution(packageFile);
			Item(package, "Bye").Name = "Gone";
			Item(package, "Gone").SetLocaleText("de", "Weg", false);
			var rows = new List<TranslationJobImportResultItem>();

			Assert.Equal(0, ImportOutsourcedItems.Import(solution, package, rows.Add));
			TranslationJobImportResultItem row = Assert.Single(rows);
			Assert.False(row.Success);
			Assert.Equal("Gone", row.ResourceName);

			rows.Clear();
			package.TranslationJobs[0].Id = "another solution's job";
			Assert.Equal(0, ImportOutsourcedItems.Import(solution, package, rows.Add));
			Assert.Equal(Resources.txt_TranslationJobUnknownForSolution, Assert.Single(rows).Message);
		}

		[Fact]
		public void JobDialogsShowTheSolutionsJobs()
		{
			LS solution = CreateSolutionAndPackage(out _, out _);
			using (var dlg = new ManageTranslationJobsDlg { Solution = solution })
			{
				dlg.Show();
				Assert.Same(solution.TranslationJobs[0], dlg.Controls.OfType<DevExpress.XtraEditors.ListBoxControl>().Single().SelectedItem);
				dlg.Close();
			}
			using (var dlg = new CreateTranslationPackageDialog(solution, solution.TranslationJobs[0]))
			{
				dlg.Show();
				Assert.False(((System.Windows.Forms.Control)dlg.AcceptButton).Enabled);
				dlg.Close();
			}
			using (var dlg = new NewTranslationJobDlg { Solution = solution, Job = solution.TranslationJobs[0] })
			{
				dlg.Show();
				var locales = dlg.Controls.OfType<DevExpress.XtraEditors.CheckedListBoxControl>().Single();
				Assert.Equal(new object[] { "de" }, locales.CheckedItems.Select(i => i.Value));
				locales.Items.Single(i => (string)i.Value == "fr").CheckState = System.Windows.Forms.CheckState.Checked;
				dlg.AcceptButton.PerformClick();
				Assert.Equal(System.Windows.Forms.DialogResult.OK, dlg.DialogResult);
				Assert.Equal(new[] { "de", "fr" }, solution.TranslationJobs[0].TargetLocales);
				dlg.Close();
			}
		}

		[Fact]
		public void ANewJobTargetsOnlyItsLocales()
		{
			LS solution = CreateSolutionAndPackage(out _, out _);
			using (var dlg = new NewTranslationJobDlg { Solution = solution })
			{
				dlg.Show();
				dlg.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "Job 2";
				dlg.Controls.OfType<DevExpress.XtraEditors.CheckedListBoxControl>().Single().Items.Single(i => (string)i.Value == "fr").CheckState = CheckState.Checked;
				dlg.AcceptButton.PerformClick();
				Assert.Equal(new[] { "fr" }, dlg.Job.TargetLocales);
				dlg.Close();
			}
		}
	}
}
