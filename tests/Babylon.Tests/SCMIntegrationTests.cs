using System;
using System.Diagnostics;
using System.IO;
using Babylon.SCMIntegration;
using Xunit;

namespace Babylon.Tests
{
	public class SCMIntegrationTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "scm" + Guid.NewGuid().ToString("N"));
		private readonly string _script;

		public SCMIntegrationTests()
		{
			Directory.CreateDirectory(_dir);
			_script = Path.Combine(_dir, "scm.sh");
			File.WriteAllText(_script, "#!/bin/sh\necho \"$@\"\n");
			Process.Start("chmod", "+x \"" + _script + "\"").WaitForExit();
		}

		public void Dispose()
		{
			Directory.Delete(_dir, true);
		}

		[Fact]
		public void FactoryRunsTheConfiguredCommandsForEachOperation()
		{
			Properties.Settings.Default.SCMCreateCommand = _script;
			Properties.Settings.Default.SCMCheckoutCommand = _script;
			Properties.Settings.Default.SCMCheckinCommand = _script;
			ISCMIntegration scm = Factory.GetInterface(Path.Combine(_dir, "my.bsl"), true);

			scm.Create("app.csproj", "Form1.de.resx");
			scm.CheckOut("app.csproj", "Form1.resx");
			scm.CheckIn();
			scm.CheckIn();

			Assert.Equal("Form1.de.resx app.csproj Create\nForm1.resx app.csproj CheckOut\n" +
				"Form1.de.resx app.csproj CheckIn\nForm1.resx app.csproj CheckIn\n", scm.Log);
		}

		[Fact]
		public void ACommandRelativeToTheSolutionFolderRuns()
		{
			var scm = new CommandLineInterface(false, "scm.sh", "", null, Path.Combine(_dir, "my.bsl"), true);

			scm.Create("p.csproj", "a.resx");
			scm.CheckOut("p.csproj", "a.resx");
			scm.CheckIn();

			Assert.Equal("a.resx p.csproj Create\n", scm.Log);
		}

		[Fact]
		public void DisabledInterfaceRunsNothing()
		{
			var scm = new CommandLineInterface(false, _script, _script, _script, Path.Combine(_dir, "my.bsl"), false);

			scm.Create("p.csproj", "a.resx");
			scm.CheckIn();

			Assert.Equal("", scm.Log);
		}

		[Fact]
		public void ACommandThatCannotStartRaisesSCMException()
		{
			string missing = Path.Combine(_dir, "missing.sh");
			var scm = new CommandLineInterface(false, _script, missing, _script, Path.Combine(_dir, "my.bsl"), true);

			var ex = Assert.Throws<SCMException>(() => scm.CheckOut("p.csproj", "a.resx"));

			Assert.Equal("a.resx", ex.Filename);
			Assert.Equal("p.csproj", ex.ProjectFilename);
			Assert.Equal(SCMOperation.CheckOut, ex.Operation);
		}
	}
}
