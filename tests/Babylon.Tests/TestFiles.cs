using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Babylon.Tests
{
	/// <summary>
	/// A temporary folder holding the files a test makes; removed when the test ends.
	/// </summary>
	public sealed class TestFiles : IDisposable
	{
		public TestFiles()
		{
			Folder = Path.Combine(Path.GetTempPath(), "babylon" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
		}

		public string Folder { get; private set; }

		public string Write(string name, string content)
		{
			string path = Path.Combine(Folder, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, content);
			return path;
		}

		public static string Resx(params string[] nameValuePairs)
		{
			string data = "";
			for (int i = 0; i < nameValuePairs.Length; i += 2)
				data += $"<data name=\"{nameValuePairs[i]}\" xml:space=\"preserve\"><value>{nameValuePairs[i + 1]}</value></data>";
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>" +
				"<resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>" + data + "</root>";
		}

		/// <summary>
		/// An SDK-style C# project with Strings.resx (Hello, Bye) and Strings.de.resx (Hello).
		/// </summary>
		public string VisualStudioProject(string name = "App")
		{
			Write(name + "/Strings.resx", Resx("Hello", "Hello", "Bye", "Bye"));
			Write(name + "/Strings.de.resx", Resx("Hello", "Hallo"));
			return Write(name + "/" + name + ".csproj",
				"<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net48</TargetFramework></PropertyGroup></Project>");
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
		}
	}

	/// <summary>
	/// Runs posted continuations on the thread of a form of the test, whose messages the test pumps
	/// with Application.DoEvents (under Mono a WindowsFormsSynchronizationContext may post to another thread).
	/// </summary>
	public sealed class FormSynchronizationContext : SynchronizationContext
	{
		private readonly Control _control;

		public FormSynchronizationContext(Control control)
		{
			_control = control;
			_control.CreateControl();
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			_control.BeginInvoke(d, state);
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			_control.Invoke(d, state);
		}
	}
}
