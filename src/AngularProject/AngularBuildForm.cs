using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Babylon.AngularProject;
using DevExpress.XtraEditors;

namespace Babylon
{
	/// <summary>
	/// Builds the solution's Angular projects with localization (ng build --localize) and shows the output.
	/// </summary>
	public class AngularBuildForm : XtraForm
	{
		private readonly MemoEdit _outputMemoEdit = new MemoEdit { Dock = DockStyle.Fill };

		public AngularBuildForm()
		{
			Text = Properties.Resources.txt_ApplicationName;
			Width = 700;
			Height = 450;
			_outputMemoEdit.Properties.ReadOnly = true;
			Controls.Add(_outputMemoEdit);
			Shown += async (sender, e) => await BuildAsync();
		}

		public LocalizationSolution.LocalizationSolution Solution { get; set; }

		private void AppendOutput(string text)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action<string>(AppendOutput), text);
				return;
			}

			_outputMemoEdit.Text += text + Environment.NewLine;
		}

		private async Task BuildAsync()
		{
			foreach (AngularLocalizationProject project in Solution.Projects.OfType<AngularLocalizationProject>())
			{
				AppendOutput(string.Format(Properties.Resources.txt_BuildingProjects, project.Name));
				string angularJson = Path.Combine(project.BaseDirectory, "angular.json");
				if (!File.Exists(angularJson) || !File.ReadAllText(angularJson).Contains("\"localize\""))
				{
					AppendOutput(Properties.Resources.err_ProjectIsNotAnAngularProject);
				}
				else if (!project.Locales.Any(l => l != ""))
				{
					AppendOutput(string.Format(Properties.Resources.err_NoLocalesToBuild, project.Name));
				}
				else
				{
					await Task.Run(() => RunBuild(project.BaseDirectory));
				}
			}
		}

		private void RunBuild(string baseDirectory)
		{
			var process = new Process
			{
				StartInfo = new ProcessStartInfo
				{
					FileName = "cmd.exe",
					WorkingDirectory = baseDirectory,
					Arguments = $"/C cd \"{baseDirectory}\" && ng build --localize",
					RedirectStandardError = true,
					RedirectStandardOutput = true,
					UseShellExecute = false,
					CreateNoWindow = true
				}
			};
			process.OutputDataReceived += (sender, e) => { if (e.Data != null) AppendOutput(e.Data); };
			process.ErrorDataReceived += (sender, e) => { if (e.Data != null) AppendOutput(e.Data); };
			try
			{
				process.Start();
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();
				process.WaitForExit();
			}
			catch (Exception ex)
			{
				AppendOutput(ex.Message);
			}
		}
	}
}
