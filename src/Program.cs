using System;
using System.IO;
using System.Windows.Forms;

namespace Babylon
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			SplashDlg.ShowSplash();

			if (args.Length > 0)
			{
				SolutionManager.Instance.RequestedSolutionFilename = Path.GetFullPath(args[0]);
			}

			Application.Run(new MainForm());
		}
	}
}
