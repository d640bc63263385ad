using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Babylon.LocAssemblyProject;
using Babylon.LocalizationSolution;
using Babylon.SCMIntegration;
using Babylon.VSProject;
using Xunit;
using LS = Babylon.LocalizationSolution.LocalizationSolution;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class ProjectKindsTests : IDisposable
	{
		private readonly TestFiles _files = new TestFiles();
		private readonly List<string> _errors = new List<string>();

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		private string Script(string name, string body)
		{
			string path = _files.Write(name, "#!/bin/sh\n" + body + "\n");
			Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
			return path;
		}

		// Creates a solution holding one project, synchronizes it, adds "fr" and translates the invariant text "Bye".
		private LS Translate(NewProjectParams project, string invariant = "en")
		{
			SolutionManager.Instance.CreateLocalizationSolution("Test", new List<NewProjectParams> { project }, invariant, false, true);
			LS solution = SolutionManager.Instance.ActiveSolution;
			solution.SynchronizeAsync(null, null).Wait();
			solution.AddLocale("fr");
			solution.Items.Single(i => i.Name == "Bye").SetLocaleText("fr", "Au revoir", true);
			return solution;
		}

		private void Update(LS solution, ISCMIntegration scm = null)
		{
			solution.UpdateResourceFiles(null, new List<string> { "fr" }, null, r => { if (r.Result != 0) _errors.Add(r.Message); },
				scm ?? Factory.GetInterface(null, false));
			Assert.True(_errors.Count == 0, string.Join("\n", _errors));
		}

		[Fact]
		public void LegacyVisualStudioProjectUpdateWritesLocaleFilesThroughSCM()
		{
			_files.Write("App/Properties/Strings.resx", TestFiles.Resx("Hello", "Hello", "Bye", "Bye"));
			_files.Write("App/Properties/Strings.de.resx", TestFiles.Resx("Hello", "Hallo", "Old", "Alt"));
			string csproj = _files.Write("App/App.csproj", "<Project ToolsVersion=\"4.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">" +
				"<PropertyGroup><OutputType>Exe</OutputType><OutputType>Exe</OutputType><RootNamespace>App</RootNamespace></PropertyGroup>" +
				"<ItemGroup><EmbeddedResource Include=\"Properties\\Strings.resx\" /><EmbeddedResource Include=\"Properties\\Strings.de.resx\" />" +
				"<EmbeddedResource Remove=\"x.resx\" /></ItemGroup></Project>");
			LS solution = Translate(new NewVSLocalizationProjectParams { StorageLocation = csproj });
			solution.Items.Single(i => i.Name == "Bye").SetLocaleText("de", "Tschüss", true);
			string log = Script("scm.sh", "echo \"$1 $3\" | sed 's/.*[\\\\/]//'");
			var scm = new CommandLineInterface(false, log, log, log, null, true);
			solution.RemoveOrphanedStrings = true;

			solution.UpdateResourceFiles(new List<string> { "de", "fr" }, new List<ProjectAndFilePath> { new ProjectAndFilePath { Project = solution.Projects[0], Filepath = solution.Items[0].ResourceName } },
				null, r => { if (r.Result != 0) _errors.Add(r.Message); }, scm);

			Assert.True(_errors.Count == 0, string.Join("\n", _errors));
			Assert.Equal("Strings.de.resx CheckOut\nStrings.de.resx CheckIn\nStrings.fr.resx Create\nStrings.fr.resx CheckIn\n", scm.Log);
			Assert.Contains("Au revoir", File.ReadAllText(Path.Combine(_files.Folder, "App/Properties/Strings.fr.resx")));
			string de = File.ReadAllText(Path.Combine(_files.Folder, "App/Properties/Strings.de.resx"));
			Assert.Contains("Tschüss", de);
			Assert.DoesNotContain("Alt", de);
			Assert.Equal(AssemblyType.Exe, ((VSLocalizationProject)solution.Projects[0]).AssemblyType);
			Assert.Contains("<EmbeddedResource Include=\"Properties\\Strings.fr.resx\">", File.ReadAllText(csproj));
		}

		[Fact]
		public void ProjectsGivenAPathRelativeToTheSolutionFolderReadTheirProjectInfo()
		{
			_files.Write("App/Strings/en/Resources.resw", TestFiles.Resx("Hello", "Hello"));
			_files.Write("App/App.csproj", "<Project ToolsVersion=\"4.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">" +
				"<PropertyGroup><OutputType>Exe</OutputType><AssemblyName>MyApp</AssemblyName></PropertyGroup></Project>");
			SolutionManager.Instance.CreateLocalizationSolution("Test", new List<NewProjectParams>(), "en", false, true);
			Assert.True(SolutionManager.Instance.SaveSolution(Path.Combine(_files.Folder, "Test.bsl")));

			var resx = (VSLocalizationProject)LocalizationProjectFactory.CreateVSLocalizationProject(Path.Combine("App", "App.csproj"), "en", false, true);
			LocalizationProjectFactory.CreateVSReswLocalizationProject(Path.Combine("App", "App.csproj"), "Strings", "en", false, true);

			Assert.Equal("MyApp", resx.AssemblyName);
			Assert.Equal(AssemblyType.Exe, resx.AssemblyType);
		}

		[Theory]
		[InlineData("net8.0", ProjectType.DotNetCore)]
		[InlineData("net10.0-windows", ProjectType.DotNetCore)]
		[InlineData("net48", ProjectType.Other)]
		public void ProjectTypeFollowsTheTargetFramework(string framework, ProjectType type)
		{
			_files.Write("App/Strings.resx", TestFiles.Resx("Hello", "Hello"));
			string csproj = _files.Write("App/App.csproj", "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>" + framework + "</TargetFramework></PropertyGroup></Project>");

			Assert.Equal(type, ((VSLocalizationProject)LocalizationProjectFactory.CreateVSLocalizationProject(csproj, "en", false, true)).ProjectType);
		}

		[Fact]
		public void ANewResourceFileIsAddedToAnSdkStyleProjectFile()
		{
			string csproj = _files.VisualStudioProject();

			VisualStudioProjectIO.UpdateProjectResourceFiles(csproj, new List<ResourceFile> { new ResourceFile("Strings.fr.resx", null, null, "fr", null, null, null, null, null) });

			var document = new System.Xml.XmlDocument();
			document.Load(csproj);
			Assert.Equal("Strings.fr.resx", document.SelectSingleNode("Project/ItemGroup/EmbeddedResource/@Include")?.Value);
		}

		[Fact]
		public void AMalformedAspNetCoreProjectFileIsAReadError()
		{
			string file = _files.Write("Web.xml", "<Project VisualStudioProjectFilename=");

			Assert.Throws<FileReadException>(() => VSAspDotNetCoreLocalizationProject.VSAspDotNetLocalizationProjectSerializer.DeserializeProject(file));
		}

		[Fact]
		public void UnusedStringsAreFoundAndDeletedFromEveryLocaleFile()
		{
			string csproj = _files.Write("App/App.csproj", "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFrameworks>net48;net8.0</TargetFrameworks></PropertyGroup></Project>");
			_files.Write("App/Strings.resx", TestFiles.Resx("Hello", "Hello", "Bye", "Bye"));
			_files.Write("App/Strings.de.resx", TestFiles.Resx("Hello", "Hallo", "Bye", "Tschüss"));
			_files.Write("App/Form1.cs", "class Form1 { string s = Strings.Hello; }");
			_files.Write("App/obj/Old.cs", "class Old { string s = Strings.Bye; }");
			SolutionManager.Instance.CreateLocalizationSolution("Test", new List<NewProjectParams> { new NewVSLocalizationProjectParams { StorageLocation = csproj } }, "en", false, true);
			var project = (VSLocalizationProject)SolutionManager.Instance.ActiveSolution.Projects[0];
			var unused = new ResourceItemList();

			project.SearchUnusedResourceItems("Strings.resx", ref unused, p => { });
			Assert.Equal(new[] { "Bye" }, unused.Select(i => i.Name).ToArray());
			project.DeleteResourceItems(unused, "Strings.resx");

			Assert.DoesNotContain("Bye", File.ReadAllText(Path.Combine(_files.Folder, "App/Strings.resx")));
			Assert.DoesNotContain("Bye", File.ReadAllText(Path.Combine(_files.Folder, "App/Strings.de.resx")));
			Assert.Equal(new[] { "Hello" }, project.Items.Select(i => i.Name).ToArray());
		}

		[Fact]
		public void AutoDoNotTranslateStaysOffAfterTheSolutionIsReopened()
		{
			_files.Write("App/Strings.resx", TestFiles.Resx("Dots", "...", "Bye", "Bye"));
			string csproj = _files.Write("App/App.csproj", "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net48</TargetFramework></PropertyGroup></Project>");
			SolutionManager.Instance.CreateLocalizationSolution("Test", new List<NewProjectParams> { new NewVSLocalizationProjectParams { StorageLocation = csproj } }, "en", false, true);
			string bsl = Path.Combine(_files.Folder, "Test.bsl");
			Assert.True(SolutionManager.Instance.SaveSolution(bsl));
			SolutionManager.Instance.CloseSolution();

			Assert.True(SolutionManager.Instance.OpenSolution(bsl));
			LS solution = SolutionManager.Instance.ActiveSolution;
			solution.SynchronizeAsync(null, null).Wait();

			Assert.False(solution.Items.Single(i => i.Name == "Dots").DoNotTranslate);
		}

		[Fact]
		public void ReswProjectChecksOutItsExistingFileAndWritesANewLocaleFolder()
		{
			_files.Write("Uwp/Strings/en/Resources.resw", TestFiles.Resx("Hello", "Hello", "Bye", "Bye"));
			_files.Write("Uwp/Strings/de/Resources.resw", TestFiles.Resx("Hello", "Hallo"));
			string csproj = _files.Write("Uwp/Uwp.csproj", "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net6.0</TargetFramework></PropertyGroup></Project>");
			LS solution = Translate(new NewVSReswLocalizationProjectParams { StorageLocation = csproj, ResourcesPath = "Strings" });
			Assert.Equal("Hallo", solution.Items.Single(i => i.Name == "Hello").GetLocaleItem("de").Text);
			string log = Script("scm.sh", "echo \"$1 $3\"");
			var scm = new CommandLineInterface(false, log, log, log, null, true);

			solution.UpdateResourceFiles(null, new List<string> { "de", "fr" }, null, r => { if (r.Result != 0) _errors.Add(r.Message); }, scm);

			Assert.True(_errors.Count == 0, string.Join("\n", _errors));
			Assert.Contains("Strings/de/Resources.resw CheckOut\n", scm.Log.Replace('\\', '/'));
			Assert.Contains("Au revoir", File.ReadAllText(Path.Combine(_files.Folder, "Uwp/Strings/fr/Resources.resw")));
		}

		[Fact]
		public void AspNetCoreProjectWritesItsResourcesFolder()
		{
			_files.Write("Web/Resources/Views.Home.resx", TestFiles.Resx("Hello", "Hello", "Bye", "Bye"));
			string csproj = _files.Write("Web/Web.csproj", "<Project Sdk=\"Microsoft.NET.Sdk.Web\"><PropertyGroup><TargetFramework>net8.0</TargetFramework></PropertyGroup></Project>");
			LS solution = Translate(new NewVSDotNetCoreLocalizationProjectParams { StorageLocation = csproj, ResourcesPath = "Resources" });

			Update(solution);

			Assert.Contains("Au revoir", File.ReadAllText(Path.Combine(_files.Folder, "Web/Resources/Views.Home.fr.resx")));
		}

		// Runs the test with an "ng" script and the cmd.exe stand-in on PATH.
		private void WithNg(string ngScript, Action test)
		{
			string repo = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(repo, "stubs", "bin")))
				repo = Path.GetDirectoryName(repo);
			Script("tools/ng", ngScript);
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", Path.Combine(repo, "stubs", "bin") + ":" + Path.Combine(_files.Folder, "tools") + ":" + path);
			try
			{
				test();
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		[Fact]
		public void FailingNgExtractionIsReportedWithItsMessage()
		{
			WithNg("echo 'An unhandled exception occurred' >&2; exit 1", () =>
			{
				SolutionManager.Instance.CreateLocalizationSolution("Test", new List<NewProjectParams> { new NewAngularLocalizationProjectParams { Name = "Web", StorageLocation = _files.Folder } }, "en", false, true);
				LS solution = SolutionManager.Instance.ActiveSolution;
				solution.SynchronizeAsync(null, r => _errors.Add(r.Message)).Wait();
				Assert.Equal("An unhandled exception occurred" + Environment.NewLine, _errors.Single());
			});
		}

		[Fact]
		public void AngularProjectExtractsWithNgAndKeepsItsExportedTranslations()
		{
			WithNg("for a; do case $a in --output-path=*) out=${a#--output-path=};; esac; done\n" +
				"printf '<xliff version=\"1.2\" xmlns=\"urn:oasis:names:tc:xliff:document:1.2\"><file source-language=\"en\" original=\"ng2.template\"><body>" +
				"<trans-unit id=\"Hello\"><source>Hello</source></trans-unit><trans-unit id=\"Bye\"><source>Bye</source><note>farewell</note></trans-unit>" +
				"</body></file></xliff>' > \"$out/messages.xlf\"", () =>
			{
				string app = Path.Combine(_files.Folder, "my app");
				Directory.CreateDirectory(app);
				LS solution = Translate(new NewAngularLocalizationProjectParams { Name = "Web", StorageLocation = app });
				Assert.Equal("farewell", solution.Items.Single(i => i.Name == "Bye").Notes);

				string log = Script("scm.sh", "test -f \"$1\" && echo \"$3\"");
				var scm = new CommandLineInterface(false, log, log, log, null, true);
				Update(solution, scm);
				solution.SynchronizeAsync(null, null).Wait();

				string xlf = File.ReadAllText(Path.Combine(app, "locale", "messages.fr.xlf"));
				Assert.Contains("<source>Bye</source>", xlf);
				Assert.Contains("<target>Au revoir</target>", xlf);
				Assert.Contains("source-language=\"en\" target-language=\"fr\"", xlf);
				Assert.Equal("Create\nCheckIn\n", scm.Log);
				Assert.Equal("Au revoir", solution.Items.Single(i => i.Name == "Bye").GetLocaleItem("fr").Text);
			});
		}

		[Fact]
		public void GenericProjectImportsAndExportsThroughTheJsonProvider()
		{
			string json = _files.Write("strings.json", "[{\"Name\":\"Hello\",\"StorageLocation\":\"ui\",\"Texts\":{\"\":\"Hello\"}},{\"Name\":\"Bye\",\"StorageLocation\":\"ui\",\"Texts\":{\"\":\"Bye\"}}]");
			LS solution = Translate(new NewGenericLocalizationProjectParams { Name = "Gen", StorageLocation = json, ResourcesProviderName = "JSON" });

			Update(solution);

			Assert.Contains("\"fr\": \"Au revoir\"", File.ReadAllText(json));
		}

		[Fact]
		public void GenerateAssembliesDialogBuildsALoadableSatelliteAssemblyAndRemembersItsChoices()
		{
			LS solution = Translate(new NewVSLocalizationProjectParams { StorageLocation = _files.VisualStudioProject() });
			string output = Path.Combine(_files.Folder, "out");
			using (var dlg = new GenerateAssembliesDlg { Solution = solution })
			{
				dlg.Show();
				var locales = (DevExpress.XtraEditors.CheckedListBoxControl)dlg.Controls.Find("localesCheckedListBoxControl", true)[0];
				locales.SetItemChecked(locales.Items.ToList().FindIndex(i => (string)i.Value == "fr"), true);
				dlg.Controls.Find("folderButtonEdit", true)[0].Text = output;
				((Button)dlg.Controls.Find("generateButton", true)[0]).PerformClick();
				Assert.Contains(Path.Combine(output, "fr", "App.resources.dll"), dlg.Controls.Find("resultMemoEdit", true)[0].Text);
				dlg.Close();
			}

			Assembly satellite = Assembly.LoadFile(Path.Combine(output, "fr", "App.resources.dll"));
			Assert.Equal("fr", satellite.GetName().CultureName);
			using (var resources = new ResourceSet(satellite.GetManifestResourceStream("App.Strings.fr.resources")))
				Assert.Equal("Au revoir", resources.GetString("Bye"));
			Assert.Equal(new[] { "fr" }, solution.GetDefaultAssembliesLocales());
			Assert.Equal(output, solution.GetDefaultAssembliesDirectory());
		}

		[Fact]
		public void AMissingAlIsReported()
		{
			LS solution = Translate(new NewVSLocalizationProjectParams { StorageLocation = _files.VisualStudioProject() });
			Properties.Settings.Default.AlPath = Path.Combine(_files.Folder, "missing-al");
			try
			{
				var ex = Assert.Throws<ApplicationException>(() => new SatelliteAssemblyGenerator(null)
					.Generate(solution.Projects.OfType<VSLocalizationProject>(), new[] { "fr" }, _files.Folder));
				Assert.Equal(string.Format(Properties.Resources.err_AlNotFound, Properties.Settings.Default.AlPath), ex.Message);
			}
			finally
			{
				Properties.Settings.Default.AlPath = "";
			}
		}

		[Fact]
		public void AnAlFolderRunsTheLinkerInIt()
		{
			LS solution = Translate(new NewVSLocalizationProjectParams { StorageLocation = _files.VisualStudioProject() });
			string al = Script("linker/al", "touch \"$0.ran\"; exec al \"$@\"");
			Properties.Settings.Default.AlPath = Path.GetDirectoryName(al);
			try
			{
				Assert.Equal(1, new SatelliteAssemblyGenerator(null).Generate(solution.Projects.OfType<VSLocalizationProject>(), new[] { "fr" }, _files.Folder));
				Assert.True(File.Exists(al + ".ran"));
			}
			finally
			{
				Properties.Settings.Default.AlPath = "";
			}
		}
	}
}
