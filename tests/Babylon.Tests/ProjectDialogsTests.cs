using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Babylon.AngularProject;
using Babylon.GenericProject;
using Babylon.LocalizationSolution;
using Babylon.SCMIntegration;
using Babylon.VSAspDotNetCoreLocalizationProject;
using Babylon.VSProject;
using DevExpress.XtraEditors;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class ProjectDialogsTests : IDisposable
	{
		private readonly TestFiles _files = new TestFiles();
		private readonly LS _solution;
		private readonly string _project;

		public ProjectDialogsTests()
		{
			_project = _files.VisualStudioProject();
			var projects = new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = _project } };
			SolutionManager.Instance.CreateLocalizationSolution("Test", projects, "en", false, true);
			_solution = SolutionManager.Instance.ActiveSolution;
			_solution.SynchronizeAsync(null, null).Wait();
		}

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		private static void Pump(Func<bool> done)
		{
			var watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < 20000)
				Application.DoEvents();
		}

		[Fact]
		public void EachDialogOpensWithItsResources()
		{
			var forms = new Form[]
			{
				new NewSolutionDlg(), new AngularLocalizationProjectPropertiesDlg(), new VSAspDotNetCoreProjectPropertiesDlg(),
				new VSProjectPropertiesDlg { Project = (VSLocalizationProject)_solution.Projects[0] }, new VSReswProjectPropertiesDlg(),
				new GenericLocalizationProjectPropertiesDlg(), new LocalizationSolutionPropertiesDlg { Solution = _solution },
				new UpdateResourcesDlg { Solution = _solution }, new SynchronizeDlg { Solution = _solution }
			};
			foreach (Form form in forms)
			{
				form.Show();
				Assert.True(form.Visible && form.Text.Length > 0, form.GetType().Name);
				form.Close();
				form.Dispose();
			}
			// shows a warning box when shown: built only
			new SearchUnusedResourcesDlg().Dispose();
		}

		[Fact]
		public void AspNetCoreDialogRechecksItsOkButtonWhileTyping()
		{
			using (var dlg = new VSAspDotNetCoreProjectPropertiesDlg())
			{
				dlg.Show();
				Control ok = dlg.Controls.Find("okButton", true).Single();
				Assert.False(ok.Enabled);

				dlg.Controls.Find("projectFileButtonEdit", true).Single().Text = "Web/Web.csproj";
				Assert.True(ok.Enabled);
				dlg.Controls.Find("nameTextEdit", true).Single().Text = " ";
				Assert.False(ok.Enabled);
			}
		}

		[Fact]
		public void NewSolutionWizardGivesNameInvariantAndTheProjectsLeft()
		{
			using (var dlg = new NewSolutionDlg())
			{
				dlg.ProjectParams.Add(new NewVSLocalizationProjectParams { Name = "A", StorageLocation = "a.csproj" });
				dlg.ProjectParams.Add(new NewVSLocalizationProjectParams { Name = "B", StorageLocation = "b.csproj" });
				dlg.Show();
				var wizard = (DevExpress.XtraWizard.WizardControl)dlg.Controls.Find("wizardControl", true).Single();
				Button next = wizard.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Next >");
				next.PerformClick();
				Assert.Equal("welcomeWizardPage", wizard.SelectedPage.Name);

				dlg.Controls.Find("nameTextEdit", true).Single().Text = "Shop";
				var invariant = (ComboBoxEdit)dlg.Controls.Find("invariantLanguageComboBoxEdit", true).Single();
				invariant.SelectedIndex = invariant.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith("[de]"));
				next.PerformClick();
				var projects = (ListBox)dlg.Controls.Find("projectsListBoxControl", true).Single();
				projects.SelectedIndex = 0;
				((Button)dlg.Controls.Find("removeButton", true).Single()).PerformClick();
				next.PerformClick();
				next.PerformClick();

				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Equal(new[] { "Shop", "de", "B" }, new[] { dlg.SolutionName, dlg.InvariantLocale, dlg.ProjectParams.Single().Name });
			}
		}

		[Fact]
		public void NewSolutionWizardRefusesTheSameProjectFileTwiceAndRemovesOnlyASelectedProject()
		{
			using (var dlg = new NewSolutionDlg())
			using (var timer = new Timer { Interval = 200 })
			{
				bool refused = false;
				IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => All(k).Prepend(k));
				// Answers the file dialog with the project file (its folder first where the dialog keeps a typed name), message
				// boxes with OK, and the file dialog with Cancel once the duplicate was refused.
				timer.Tick += (s, e) =>
				{
					var buttons = Application.OpenForms.Cast<Form>().Where(f => f != dlg).SelectMany(All).OfType<Button>().Where(b => b.Visible && b.Enabled).ToList();
					Button button = buttons.FirstOrDefault(b => b.Text == "OK") ?? buttons.FirstOrDefault(b => b.Text == (refused ? "Cancel" : "Open"));
					if (button?.Text == "OK")
						refused |= button.FindForm().Text == Properties.Resources.txt_Error;
					if (button?.Text == "Open")
					{
						ComboBox name = All(button.FindForm()).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown);
						name.Text = name.Text == _project ? Path.GetDirectoryName(_project) : _project;
					}
					button?.BeginInvoke(new System.Action(button.PerformClick));
				};
				dlg.Show();
				timer.Start();
				var wizard = (DevExpress.XtraWizard.WizardControl)dlg.Controls.Find("wizardControl", true).Single();
				Button next = wizard.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Next >");
				next.PerformClick();
				dlg.Controls.Find("nameTextEdit", true).Single().Text = "Shop";
				((ComboBoxEdit)dlg.Controls.Find("invariantLanguageComboBoxEdit", true).Single()).SelectedIndex = 0;
				next.PerformClick();
				var add = (DevExpress.XtraBars.PopupMenu)((DropDownButton)dlg.Controls.Find("addDropDownButton", true).Single()).DropDownControl;
				DevExpress.XtraBars.BarItem addVSProject = add.ItemLinks.Select(l => l.Item).Single(i => i.Name == "addVSProjectBarButtonItem");

				addVSProject.PerformClick();
				Assert.Equal(-1, ((ListBox)dlg.Controls.Find("projectsListBoxControl", true).Single()).SelectedIndex);
				((Button)dlg.Controls.Find("removeButton", true).Single()).PerformClick();
				addVSProject.PerformClick();

				Assert.True(refused);
				Assert.Equal(_project, dlg.ProjectParams.Single().StorageLocation);
				dlg.Close();
			}
		}

		[Fact]
		public void UpdateRunsTheSCMCommandForEachWrittenFile()
		{
			string log = Path.Combine(_files.Folder, "scm.log");
			string script = _files.Write("scm.sh", "#!/bin/sh\necho \"$@\" >> \"" + log + "\"\n");
			Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			StringCollection defaults = Properties.Settings.Default.DefaultResxLocales;
			Properties.Settings.Default.DefaultResxLocales = null;
			Properties.Settings.Default.SCMCreateCommand = script;
			Properties.Settings.Default.SCMCheckoutCommand = script;
			Properties.Settings.Default.SCMCheckinCommand = "";
			_solution.Items.Single(i => i.Name == "Hello").SetLocaleText("de", "Guten Tag", false);
			try
			{
				using (var dlg = new UpdateResourcesDlg { Solution = _solution })
				{
					dlg.Show();
					dlg.UpdateResourceFiles();
				}
			}
			finally
			{
				Properties.Settings.Default.DefaultResxLocales = defaults;
				Properties.Settings.Default.SCMCreateCommand = "";
				Properties.Settings.Default.SCMCheckoutCommand = "";
			}

			string dir = Path.GetDirectoryName(_project);
			Assert.Equal(dir + "/Strings.resx " + _project + " CheckOut\n" + dir + "/Strings.de.resx " + _project + " CheckOut\n", File.ReadAllText(log));
			Assert.Contains("Guten Tag", File.ReadAllText(Path.Combine(dir, "Strings.de.resx")));
		}

		[Fact]
		public void SCMCommandsRunThroughPowerShellWhenTheSettingSaysSo()
		{
			Properties.Settings.Default.SCMUsePowerShell = true;
			Properties.Settings.Default.SCMCheckoutCommand = "/bin/true";
			try
			{
				var ex = Assert.Throws<SCMException>(() => Factory.GetInterface(_project, true).CheckOut(_project, "a.resx"));
				Assert.Contains("Powershell.exe", ex.Message);
			}
			finally
			{
				Properties.Settings.Default.SCMUsePowerShell = false;
				Properties.Settings.Default.SCMCheckoutCommand = "";
			}
		}

		[Fact]
		public void SynchronizeWithoutInputReadsTheFilesAndCloses()
		{
			_files.Write("App/Strings.resx", TestFiles.Resx("Hello", "Hello", "Bye", "Bye", "New", "New"));
			var dlg = new SynchronizeDlg { Solution = _solution, PerformSynchWithoutInput = true };
			dlg.Show();
			Pump(() => !dlg.Visible);

			Assert.False(dlg.Visible);
			Assert.True(dlg.SolutionChanged);
			Assert.Contains(_solution.Items, i => i.Name == "New");
			dlg.Dispose();
		}

		[Fact]
		public void AFailedSynchronizationStaysOpenWithTheError()
		{
			File.Delete(Path.Combine(Path.GetDirectoryName(_project), "Strings.resx"));
			File.Delete(_project);
			using (var dlg = new SynchronizeDlg { Solution = _solution, PerformSynchWithoutInput = true })
			{
				dlg.Show();
				ListView list = dlg.Controls.OfType<ListView>().Single();
				Pump(() => list.Items.Count > 0);
				Application.DoEvents();

				Assert.True(dlg.Visible);
				Assert.Equal("Error", list.Items[0].SubItems[1].Text);
				dlg.Close();
			}
		}

		[Fact]
		public void UnusedStringsAreDeletedFromTheSearchedFileOnly()
		{
			string other = _files.Write("App/Other.resx", TestFiles.Resx("Hello", "Other hello"));
			_solution.SynchronizeAsync(null, null).Wait();
			using (var dlg = new SearchUnusedResourcesDlg())
			using (var timer = new Timer { Interval = 200 })
			{
				IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => All(k).Prepend(k));
				// answers the warning, the search result and "delete?" with OK
				timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != dlg).SelectMany(All).OfType<Button>().FirstOrDefault(b => b.Text == "OK")?.PerformClick();
				timer.Start();
				dlg.Show();
				var files = (ComboBoxEdit)dlg.Controls.Find("resourceFilesComboBoxEdit", true).Single();
				files.SelectedIndex = files.Properties.Items.IndexOf("Strings.resx");
				((Button)dlg.Controls.Find("searchButton", true).Single()).PerformClick();
				files.SelectedIndex = files.Properties.Items.IndexOf("Other.resx");
				((Button)dlg.Controls.Find("selectAllSimpleButton", true).Single()).PerformClick();
				((Button)dlg.Controls.Find("deleteSimpleButton", true).Single()).PerformClick();
			}
			Assert.Contains("Other hello", File.ReadAllText(other));
		}

		[Fact]
		public void GenericProjectDialogOffersTheShippedProviderAndEditsTheProject()
		{
			var project = new GenericLocalizationProject();
			using (var dlg = new GenericLocalizationProjectPropertiesDlg(project))
			{
				dlg.Show();
				Assert.Equal("JSON", dlg.Controls.OfType<ComboBoxEdit>().Single().SelectedItem);
				TextEdit[] edits = dlg.Controls.OfType<TextEdit>().ToArray();
				edits[0].Text = "Web";
				edits[1].Text = "strings.json";
				dlg.DialogResult = DialogResult.OK;
				dlg.Close();
			}

			Assert.Equal(new[] { "Web", "strings.json", "JSON" }, new[] { project.Name, project.StorageLocation, project.ResourcesProviderName });
		}
	}
}
