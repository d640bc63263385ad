using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Babylon.TranslationMemory;
using Xunit;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class MainWindowTests
	{
		[Fact]
		public void TheMainWindowStartsAndOpensTheSolutionGivenOnTheCommandLine()
		{
			using (var files = new TestFiles())
			{
				var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = files.VisualStudioProject() } };
				SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
				string file = Path.Combine(files.Folder, "Test.bsl");
				SolutionManager.Instance.SaveSolution(file);
				SolutionManager.Instance.CloseSolution();
				SolutionManager.Instance.RequestedSolutionFilename = file;

				using (var form = new MainForm())
				{
					form.Show();
					for (int i = 0; i < 20; i++)
						Application.DoEvents();

					Assert.True(SolutionManager.Instance.IsSolutionOpen());
					Assert.Equal(file, SolutionManager.Instance.SolutionFilename);
					Assert.Null(SolutionManager.Instance.RequestedSolutionFilename);
					SolutionManager.Instance.ActiveSolution.ClearChanged();
					form.Close();
				}

				Assert.False(SolutionManager.Instance.IsSolutionOpen());
			}
		}

		[Fact]
		public void TheStatusBarShowsTheLicenceStateAndTheTranslationMemory()
		{
			using (var files = new TestFiles())
			{
				TranslationMemoryManager.Instance.CreateTranslationMemory(Path.Combine(files.Folder, "Test.tm"));

				using (var form = new MainForm())
				{
					form.Show();
					for (int i = 0; i < 20; i++)
						Application.DoEvents();

					string[] texts = form.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
					Assert.Contains(Properties.Resources.txt_NoLicense, texts);
					Assert.Contains("Test.tm", texts);
					form.Close();
				}
			}
		}

		[Fact]
		public void RestoringTheWindowStateReachesTheControlsBehindTwoDockPanels()
		{
			using (var files = new TestFiles())
			using (var form = new Form())
			{
				var manager = new DockManager(form);
				manager.AddPanel(DockingStyle.Left).Name = "leftPanel";
				manager.AddPanel(DockingStyle.Right).Name = "rightPanel";
				var split = new SplitContainerControl { Name = "split", Size = new System.Drawing.Size(300, 200) };
				form.Controls.Add(split);
				split.SplitterPosition = 100;
				var state = new PersistWindowState.PersistWindowState { AutoRestore = false, AutoSave = false, Form = form };
				string file = Path.Combine(files.Folder, "state.xml");
				state.SaveToXml(file);
				split.SplitterPosition = 40;

				state.RestoreFromXml(file);

				Assert.Equal(100, split.SplitterPosition);
			}
		}

		[Fact]
		public void RecentSolutionsAreNewestFirstWithoutDuplicatesAndCapped()
		{
			RecentSolutionsList.Clear();
			for (int i = 0; i < 12; i++)
				RecentSolutionsList.AddRecentSolution("/s" + i + ".bsl");
			RecentSolutionsList.AddRecentSolution("/s5.bsl");

			string[] recent = RecentSolutionsList.GetRecentSolutions().ToArray();

			Assert.Equal(10, recent.Length);
			Assert.Equal(new[] { "/s5.bsl", "/s11.bsl", "/s10.bsl" }, recent.Take(3).ToArray());
			Assert.Single(recent, "/s5.bsl");
			RecentSolutionsList.Clear();
			Assert.Empty(RecentSolutionsList.GetRecentSolutions());
		}
	}
}
