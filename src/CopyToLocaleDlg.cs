using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Babylon.CopyToLocale;
using DevExpress.XtraEditors.Controls;

namespace Babylon
{
	/// <summary>
	/// Copies the texts of one locale (the invariant too) into another through the active solution's CopyToLocale,
	/// choosing which source quality statuses are copied, when a target is overwritten and which status it gets.
	/// The caller sets ActiveLocales and View before showing it; the view is refreshed after the copy.
	/// </summary>
	public partial class CopyToLocaleDlg : DevExpress.XtraEditors.XtraForm
	{
		private List<string> _activeLocales = null;
		private bool _copying = false;

		public CopyToLocaleDlg()
		{
			InitializeComponent();
			copyBehaviorRadioGroup.Properties.Items.AddRange(new RadioGroupItem[] {
				new RadioGroupItem(CopyBehavior.CopyOnlyIfDestinationQualityStatusIsNotApproved, "Only where the target is not approved"),
				new RadioGroupItem(CopyBehavior.CopyOnlyIfDestinationIsEmpty, "Only where the target is empty"),
				new RadioGroupItem(CopyBehavior.CopyAll, "Everywhere")});
			qualityStatusRadioGroup.Properties.Items.AddRange(new RadioGroupItem[] {
				new RadioGroupItem(CopyQualitiyStatusBehavior.CopyQualityStatusFromSource, "Copy the source's quality status"),
				new RadioGroupItem(CopyQualitiyStatusBehavior.SetQualityStatusToReview, "Set the quality status to review")});
		}

		public List<string> ActiveLocales
		{
			set
			{
				if (value == null)
					throw new ArgumentNullException("ActiveLocales");
				_activeLocales = value;
			}
		}

		public IView View { get; set; }

		private struct LocaleItem
		{
			public string Name;
			public string EnglishName;

			public LocaleItem(string name)
			{
				Name = name;
				EnglishName = name == "" ? Properties.Resources.txt_InvariantLocale : GlobalizationTools.Instance.GetLocaleDescription(name);
			}

			public override string ToString()
			{
				return EnglishName + "[" + Name + "]";
			}
		}

		private void SetupForm()
		{
			sourceComboBoxEdit.Properties.Items.Clear();
			targetComboBoxEdit.Properties.Items.Clear();
			foreach (string locale in _activeLocales)
			{
				sourceComboBoxEdit.Properties.Items.Add(new LocaleItem(locale));
				if (locale != "")
					targetComboBoxEdit.Properties.Items.Add(new LocaleItem(locale));
			}
			UpdateControls();
		}

		private void UpdateControls()
		{
			bool sourceIsTranslation = sourceComboBoxEdit.SelectedIndex >= 0 && ((LocaleItem)sourceComboBoxEdit.SelectedItem).Name != "";
			approvedCheckEdit.Enabled = autoTranslatedCheckEdit.Enabled = errorCheckEdit.Enabled = toReviewCheckEdit.Enabled = sourceIsTranslation && !_copying;
			sourceComboBoxEdit.Enabled = targetComboBoxEdit.Enabled = !_copying;
			copyButton.Enabled = !_copying && sourceComboBoxEdit.SelectedIndex >= 0 && targetComboBoxEdit.SelectedIndex >= 0 &&
				((LocaleItem)sourceComboBoxEdit.SelectedItem).Name != ((LocaleItem)targetComboBoxEdit.SelectedItem).Name;
			cancelButton.Enabled = !_copying;
		}

		private void CopyToLocaleDlg_Load(object sender, EventArgs e)
		{
			SetupForm();
		}

		private void comboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
			CopyToLocaleParams param = new CopyToLocaleParams
			{
				CopyApprovedStrings = approvedCheckEdit.Checked,
				CopyAutoTranslatedStrings = autoTranslatedCheckEdit.Checked,
				CopyErrorStrings = errorCheckEdit.Checked,
				CopyToReviewStrings = toReviewCheckEdit.Checked,
				CopyBehavior = (CopyBehavior)copyBehaviorRadioGroup.EditValue,
				CopyQualitiyStatusBehavior = (CopyQualitiyStatusBehavior)qualityStatusRadioGroup.EditValue
			};
			try
			{
				Cursor = Cursors.WaitCursor;
				_copying = true;
				UpdateControls();

				SolutionManager.Instance.ActiveSolution.CopyToLocale(((LocaleItem)sourceComboBoxEdit.SelectedItem).Name, ((LocaleItem)targetComboBoxEdit.SelectedItem).Name, param, delegate (int progress)
				{
					progressBarControl.Position = progress;
					Application.DoEvents();
				});
			}
			finally
			{
				View.Refresh(true);
				_copying = false;
				UpdateControls();
				Cursor = Cursors.Default;
			}
		}

		private void CopyToLocaleDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_copying)
				e.Cancel = true;
		}
	}
}
