using System.Drawing;
using System.Windows.Forms;

namespace Babylon
{
	/// <summary>
	/// The window shown while the program starts; the main window destroys it once it is shown.
	/// </summary>
	public class SplashDlg : Form
	{
		private static SplashDlg _instance;

		private SplashDlg()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			Size = new Size(360, 120);
			Controls.Add(new Label
			{
				Text = Properties.Resources.txt_ApplicationName,
				Font = new Font(FontFamily.GenericSansSerif, 24),
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter
			});
		}

		public static void ShowSplash()
		{
			if (_instance == null)
			{
				_instance = new SplashDlg();
				_instance.Show();
				Application.DoEvents();
			}
		}

		public static void Destroy()
		{
			if (_instance != null)
			{
				_instance.Close();
				_instance.Dispose();
				_instance = null;
			}
		}
	}
}
