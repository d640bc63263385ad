/*
 * Fills in target-locale texts of resource items from the translation memory for the active
 * solution or for one of its projects. On load, the scope combo gets the solution and its
 * projects, and the locale combos get the solution's locales. On Translate, the code gathers the
 * items whose target entry is missing or has a status the user chose to redo. It looks up each
 * source text in the store and writes hits back as auto-translated. The loop runs on the UI thread
 * and calls Application.DoEvents, so a second click on the button, now labelled Cancel, can clear
 * _translating, which the loop checks after each item.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Babylon.LocalizationSolution;
using Babylon.Properties;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

#endregion

namespace Babylon.TranslationMemory
{
	/// <summary>
	/// Dialog that translates resource items using the translation memory.
	/// </summary>
	public partial class TMTranslationDlg : DevExpress.XtraEditors.XtraForm
	{
		#region Private Members

		/// <summary>
		/// True only while DoTranslation's loop runs; a click on the button during the loop,
		/// delivered through DoEvents, sets it false to ask the loop to stop.
		/// </summary>
		private bool _translating = false;
		/// <summary>
		/// Assigned in the Load handler before Setup runs, because Setup, PopulateLocales and
		/// GetItemsToBeTranslated all read the solution or its items.
		/// </summary>
		Babylon.LocalizationSolution.LocalizationSolution _solution;

		#endregion

		#region Constructors

		public TMTranslationDlg()
		{
			//
			// Windows Forms Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Private Methods

		private void TMTranslationDlg_Load(object sender, EventArgs e)
		{
			_solution = SolutionManager.Instance.ActiveSolution;
			Setup();

			UpdateControls();
		}

		/// <summary>
		/// Updates controls status
		/// </summary>
		private void UpdateControls()
		{
			filterImageComboBoxEdit.Enabled = !_translating;
			sourceLocaleComboBoxEdit.Enabled = !_translating;
			targetLocaleComboBoxEdit.Enabled = !_translating;
			autoTranslatedCheckEdit.Enabled = !_translating;
			toReviewCheckEdit.Enabled = !_translating;
			errorCheckEdit.Enabled = !_translating;
			changedCheckEdit.Enabled = !_translating;

			// Stays enabled during translation so it can act as Cancel; it is disabled until two
			// different locales are chosen. Locales are compared by code, so the invariant source
			// "" never equals a target code.
			translateButton.Enabled = sourceLocaleComboBoxEdit.SelectedIndex >= 0 && targetLocaleComboBoxEdit.SelectedIndex >= 0
				&& ((LItem)sourceLocaleComboBoxEdit.SelectedItem).Name != ((LItem)targetLocaleComboBoxEdit.SelectedItem).Name;
			
			closeButton.Enabled = !_translating;

			if (_translating)
				translateButton.Text = Resources.txt_TranslateBtn_Cancel;
			else
				translateButton.Text = Resources.txt_TranslateBtn_Translate;
		}

		/// <summary>
		/// Setup controls status based on project settings
		/// </summary>
		private void Setup()
		{
			// Add the solution to the tree filter
			DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(_solution, 0);
			// Index 0 is always the solution entry; DoTranslation turns it into a null project,
			// meaning the whole solution.
			filterImageComboBoxEdit.Properties.Items.Add(item);

			foreach (Project project in _solution.Projects)
			{
				// Image index 1 selects the second image of filterImageCollection, so projects
				// look different from the solution entry at index 0.
				item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(project, 1);
				filterImageComboBoxEdit.Properties.Items.Add(item);
			}

			filterImageComboBoxEdit.SelectedIndex = 0;	// Solution item

			PopulateLocales();
			UpdateControls();
		}

		private void PopulateLocales()
		{
			// The source list keeps the empty locale, the invariant one; the target list below
			// leaves it out, so the invariant locale can be a source but never a target.
			sourceLocaleComboBoxEdit.Properties.Items.Clear();
			foreach (string locale in _solution.Locales)
			{
				LItem item = new LItem(locale);
				sourceLocaleComboBoxEdit.Properties.Items.Add(item);
			}

			targetLocaleComboBoxEdit.Properties.Items.Clear();
			foreach (string locale in _solution.Locales)
			{
				if (locale != "")
				{
					LItem item = new LItem(locale);
					targetLocaleComboBoxEdit.Properties.Items.Add(item);
				}
			}

			// Counters and progress are reset each time the scope changes, because the old numbers
			// no longer match the new lists.
			toBeTranslatedLabelControl.Text = "0";
			translationsCountLabelControl.Text = "0";
			translationSpeedLabelControl.Text = "0";
			timeRemainingLabelControl.Text = new TimeSpan(0).ToString();
			progressBarControl.Position = 0;
		}

		#endregion

		#region Event Handlers

		private void invariantLanguageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void sourceLocaleComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void targetLocaleComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void translateButton_Click(object sender, EventArgs e)
		{
			// This branch runs only when the click arrives while the loop below is still running;
			// it just clears the flag, and the outer call resets the controls when DoTranslation
			// returns.
			if (_translating)
			{
				_translating = false;
				UpdateControls();
			}
			else
			{
				_translating = true;
				UpdateControls();

				DoTranslation();

				_translating = false;
				UpdateControls();
			}
		}

		#endregion

		#region TM Translation

		private void DoTranslation()
		{
			string sourceLocale = ((LItem)sourceLocaleComboBoxEdit.SelectedItem).Name;

			string memorySourceLocale = sourceLocale;
			// An empty source code stands for the invariant locale; the lookup sends the
			// solution's real invariant locale name, while item lookups keep using "".
			if (sourceLocale == "")
				memorySourceLocale = SolutionManager.Instance.ActiveSolution.InvariantLocale;

			string targetLocale = ((LItem)targetLocaleComboBoxEdit.SelectedItem).Name;

			object item = filterImageComboBoxEdit.Properties.Items[filterImageComboBoxEdit.SelectedIndex].Value;
			LocalizationProject project;
			if (item is Solution)
			{
				project = null;
			}
			else if (item is Babylon.LocalizationSolution.LocalizationProject)
			{
				project = (item as Babylon.LocalizationSolution.LocalizationProject);
			}
			else
			{
				throw new Exception("unkown item type");
			}

			List<ResourceItem> itemsToBeTranslated = GetItemsToBeTranslated(project, sourceLocale, targetLocale);

			// Now start the translation
			toBeTranslatedLabelControl.Text = itemsToBeTranslated.Count.ToString();
			translationsCountLabelControl.Text = "0";
			progressBarControl.Properties.Minimum = 0;
			progressBarControl.Properties.Maximum = itemsToBeTranslated.Count;
			progressBarControl.Position = 0;

			// Counts the item being finished in this pass. Example: at item 30 after 0.5 minutes
			// the speed is 30 / 0.5 = 60 per minute; with 300 items, (300 - 30) / 60 = 4.5 minutes
			// remain.
			int currProgress = 1;
			// Lets the reset labels and progress bar repaint before the long loop starts.
			Application.DoEvents();
			this.BringToFront();

			DateTime startTime = DateTime.Now;

			// Start translating
			int translationCount = 0;
			foreach (ResourceItem resourceItem in itemsToBeTranslated)
			{
				// Force the creation of the loacle item if needed
				LocaleItem targetItem = resourceItem.GetLocaleItem(targetLocale);
				LocaleItem sourceItem = resourceItem.GetLocaleItem(sourceLocale);

				sourceMemoEdit.Text = sourceItem.Text;
				Application.DoEvents();

				// Searching for translation in TM
				string translation = TranslationMemoryManager.Instance.ActualTMStore.Translate(memorySourceLocale, targetLocale, sourceItem.Text);
				if (translation != null)
				{
					// Update target item
					resourceItem.SetLocaleText(targetLocale, translation, false);
					// Marking the hit AutoTranslated means later runs skip it unless
					// autoTranslatedCheckEdit is checked.
					resourceItem.GetLocaleItem(targetLocale).QualityStatus = QualityStatus.AutoTranslated;

					targetMemoEdit.Text = translation;
					translationCount++;
				}
				else
					targetMemoEdit.Text = "";
				

				translationsCountLabelControl.Text = string.Format("{0}", translationCount);

				//updates the speed
				double translationSpeed = currProgress / (DateTime.Now - startTime).TotalMinutes;

				translationSpeedLabelControl.Text = string.Format("{0:0}", translationSpeed);

				// Update the estimated time
				TimeSpan timeRemaining = TimeSpan.FromMinutes((itemsToBeTranslated.Count - currProgress) / translationSpeed);
				// Rounds to whole seconds, so the shown time holds no fractional part.
				timeRemaining = TimeSpan.FromSeconds(Math.Round(timeRemaining.TotalSeconds));
				timeRemainingLabelControl.Text = string.Format("{0:T}", timeRemaining);

				// The designer sets Step to 1 and Maximum was set to the item count, so the bar is
				// full after the last item.
				progressBarControl.PerformStep();
				Application.DoEvents();

				currProgress++;

				// Cancel takes effect only between items; translations already written stay in
				// place.
				if (_translating == false)
					return;
				else
					continue;
			}
		}

		/// <summary>
		/// An item qualifies when its source entry exists with non-empty text and it is not flagged
		/// DoNotTranslate. Its target entry must also be missing, or not Approved with every other
		/// status allowed by its checkbox. Example: a target entry marked ToReview is kept only if
		/// toReviewCheckEdit is checked.
		/// </summary>
		private List<ResourceItem> GetItemsToBeTranslated(LocalizationProject project, string sourceLocale, string targetLocale)
		{
			List<ResourceItem> items = new List<ResourceItem>();
			List<ResourceItem> projectItems;

			if (project == null)
				projectItems = SolutionManager.Instance.ActiveSolution.Items;
			else
				projectItems = project.Items;

			foreach (ResourceItem item in projectItems)
			{
				// only items that contains something to translate are considered
				if (item.GetLocaleItem(sourceLocale) != null)
				{
					LocaleItem langItem = item.GetLocaleItem(targetLocale);
					LocaleItem sourceItem = item.GetLocaleItem(sourceLocale);

					if (item.DoNotTranslate)
						continue;

					if (sourceItem.Text == "")
						continue;

					// Error, ErrorVerifier and Warning all depend on the single errorCheckEdit;
					// Approved entries are never retranslated.
					if (langItem == null ||
						(langItem.QualityStatus != QualityStatus.Approved &&
						(langItem.TranslationStatus != TranslationStatus.Changed || changedCheckEdit.Checked) && 
						(langItem.QualityStatus != QualityStatus.AutoTranslated || autoTranslatedCheckEdit.Checked) && 
						(langItem.QualityStatus != QualityStatus.ToReview || toReviewCheckEdit.Checked) && 
						((langItem.QualityStatus != QualityStatus.Error && langItem.QualityStatus != QualityStatus.ErrorVerifier && langItem.QualityStatus != QualityStatus.Warning) || errorCheckEdit.Checked)))
					{
						items.Add(item);
					}
				}
			}

			return items;
		}

		#endregion


		/// <summary>
		/// Locale entry for the combo boxes: Name holds the locale code ("" for invariant), and
		/// ToString gives the text shown, the description followed by the code in brackets.
		/// </summary>
		private struct LItem
		{
			public string Name;
			public string EnglishName;

			public LItem(string name)
			{
				Name = name;
				EnglishName = GlobalizationTools.Instance.GetLocaleDescription(Name);
			}

			public override string ToString()
			{
				return EnglishName + "[" + Name + "]";
			}
		}

		/// <summary>
		/// Rebuilding the lists clears both locale choices and resets the counters whenever the
		/// scope changes.
		/// </summary>
		private void filterImageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			PopulateLocales();
			UpdateControls();
		}
	}
}
