using System;
using Babylon.LocalizationSolution;

namespace Babylon
{
	/// <summary>
	/// Shows the counts per locale (strings, words, characters, translation and quality statuses) of the active
	/// solution or of one of its projects.
	/// </summary>
	public partial class StatisticsDlg : DevExpress.XtraEditors.XtraForm
	{
		public StatisticsDlg()
		{
			InitializeComponent();
		}

		private void StatisticsDlg_Load(object sender, EventArgs e)
		{
			scopeComboBoxEdit.Properties.Items.Add("Whole solution");
			foreach (Project project in SolutionManager.Instance.ActiveSolution.Projects)
				scopeComboBoxEdit.Properties.Items.Add(project.Name);
			scopeComboBoxEdit.SelectedIndex = 0;
		}

		private void scopeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			var solution = SolutionManager.Instance.ActiveSolution;
			LocalizationProject project = scopeComboBoxEdit.SelectedIndex > 0 ? (LocalizationProject)solution.Projects[scopeComboBoxEdit.SelectedIndex - 1] : null;
			gridControl.DataSource = solution.GetStatistics(project);
		}
	}
}
