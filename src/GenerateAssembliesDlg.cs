using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Babylon.LocAssemblyProject;
using Babylon.Properties;
using Babylon.VSProject;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Babylon
{
	/// <summary>
	/// Asks for the locales and the output folder, then generates the satellite assemblies of the
	/// solution's Visual Studio projects and lists the result.
	/// </summary>
	public partial class GenerateAssembliesDlg : XtraForm
	{
		public GenerateAssembliesDlg()
		{
			InitializeComponent();
		}

		public LocalizationSolution.LocalizationSolution Solution { get; set; }

		private void GenerateAssembliesDlg_Load(object sender, EventArgs e)
		{
			var defaultLocales = Solution.GetDefaultAssembliesLocales().ToList();
			foreach (string locale in Solution.Locales.Where(l => l != ""))
			{
				localesCheckedListBoxControl.Items.Add(locale, defaultLocales.Contains(locale));
			}
			folderButtonEdit.Text = Solution.GetDefaultAssembliesDirectory() ?? "";
			UpdateControls();
		}

		private void UpdateControls()
		{
			generateButton.Enabled = localesCheckedListBoxControl.CheckedItemsCount > 0 && folderButtonEdit.Text.Trim().Length > 0;
		}

		private void Input_Changed(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void folderButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			folderBrowserDialog.SelectedPath = folderButtonEdit.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				folderButtonEdit.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void generateButton_Click(object sender, EventArgs e)
		{
			var locales = localesCheckedListBoxControl.CheckedItems.Select(i => (string)i.Value).ToList();
			Solution.SaveDefaultAssembliesLocales(new List<string>(locales));
			Solution.SaveDefaultAssembliesDirectory(folderButtonEdit.Text);
			resultMemoEdit.Text = "";
			Cursor = Cursors.WaitCursor;
			try
			{
				int count = new SatelliteAssemblyGenerator(line => resultMemoEdit.AppendText(line + Environment.NewLine))
					.Generate(Solution.Projects.OfType<VSLocalizationProject>(), locales, folderButtonEdit.Text);
				resultMemoEdit.AppendText(string.Format(Resources.txt_AssembliesGenerated, count));
			}
			catch (Exception ex)
			{
				resultMemoEdit.AppendText(ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
	}
}
