/*
 * Holds a localization project's resource items, target locales and excluded item names, and maps
 * them to XML through serializer attributes. Every mutating method sets the changed flag and
 * raises HasChanged, and Initialize wires item edits into the same path. SwapLocales and
 * CopyToLocale switch off the item list's undo while they run, report progress as a percentage,
 * then re-enable undo and clear its history. Duplicate removal and resource-name listing compare
 * only neighbouring items, so their results depend on item order.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Xml.Serialization;
using Babylon.SCMIntegration;
using Babylon.CopyToLocale;
using Babylon.ResourcesProvider;
using System.Threading.Tasks;

namespace Babylon.LocalizationSolution
{
	public abstract class LocalizationProject : Project
	{
		protected string _name = "";
		protected ResourceItemList _items = new ResourceItemList();
		/// <summary>
		/// Full names of items removed through ExcludeItem.
		/// </summary>
		protected List<string> _excludedItems = new List<string>();
		protected List<string> _locales = new List<string>();
		/// <summary>
		/// Set by every mutating method and by item change events; only ClearChanged resets it.
		/// </summary>
		protected bool _changed;
		private string _invariantLocale;
		protected ProjectProgrammingLanguage _projectProgrammingLanguage;

		protected LocalizationProject()
		{
		}

		public abstract Task SynchronizeAsync();

		public abstract void UpdateResourceFiles(List<string> locales, string solutionFilename, List<string> updateFileList, string destinationPath, ResourceStorageOperationResultDelegate resultDelegate, ISCMIntegration scmInterface);

		/// <summary>
		/// Getter-only collections still deserialize, because XmlSerializer fills them through the
		/// getter by calling Add.
		/// </summary>
		[XmlArray("items"), XmlArrayItem("it")]
		public ResourceItemList Items
		{
			get { return _items; }
		}
		[XmlArray("locales"), XmlArrayItem("locale")]
		public List<string> Locales
		{
			get { return _locales; }
		}

		[XmlAttribute("ProjectProgrammingLanguage")]
		public ProjectProgrammingLanguage ProjectProgrammingLanguage
		{
			get { return _projectProgrammingLanguage; }

			set { _projectProgrammingLanguage = value; }
		}

		[XmlAttribute("Name")]
		public override string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		[XmlAttribute("InvariantLocale")]
		public string InvariantLocale
		{
			get { return _invariantLocale; }
			set { _invariantLocale = value; }
		}

		[XmlArray("ExcludedItems"), XmlArrayItem("it")]
		public List<string> ExcludedItems
		{
			get { return _excludedItems; }
		}

		[XmlIgnore]
		public override bool Changed
		{
			get { return _changed; }
		}

		/// <summary>
		/// Adding a locale that is already present does nothing and raises no event.
		/// </summary>
		public void AddLocale(string locale)
		{
			if (locale == null)
			{
				throw new ArgumentNullException("locale");
			}

			if (!_locales.Contains(locale))
			{
				_locales.Add(locale);
				_changed = true;
				FireHasChanged();
			}
		}

		/// <summary>
		/// Removing a locale also strips it from every item; a blank or unknown locale throws
		/// instead.
		/// </summary>
		public void RemoveLocale(string locale)
		{
			if (locale == null)
			{
				throw new ArgumentNullException("locale");
			}
			
			if (locale.Trim().Length == 0)
			{
				throw new ArgumentException("locale cannot be empty string");
			}

			if (_locales.Contains(locale))
			{
				_locales.Remove(locale);
				foreach(ResourceItem item in _items)
				{
					item.RemoveLocale(locale);
				}

				_changed = true;
				FireHasChanged();
			}
			else
			{
				throw new Exception(string.Format("Locale {0} not found in group", locale));
			}
		}
		/// <summary>
		/// Only items present at this call are subscribed, and a second call subscribes each item
		/// again, so its changes would raise HasChanged twice.
		/// </summary>
		public override void Initialize()
		{
			foreach (ResourceItem item in _items)
			{
				item.ItemChanged += new EventHandler<ItemChangingEventArgs>(LocalizationProject_ItemChanged);
			}
		}

		public event EventHandler HasChanged;
		protected void FireHasChanged()
		{
			if (HasChanged != null)
			{
				HasChanged(this, new EventArgs());
			}
		}

		public override void ClearChanged()
		{
			_changed = false;
			_items.ForEach(i => i.ClearChanged());
		}

		/// <summary>
		/// The item's Fullname is recorded after it is removed from the list, so it stays listed as
		/// excluded.
		/// </summary>
		public void ExcludeItem(ResourceItem item)
		{
			_items.Remove(item);
			_excludedItems.Add(item.Fullname);
			_changed = true;
			FireHasChanged();
		}

		protected void LocalizationProject_ItemChanged(object sender, ItemChangingEventArgs e)
		{
			_changed = true;
			FireHasChanged();
		}

		/// <summary>
		/// Marks items as DoNotTranslate when their invariant text is null or made only of digits,
		/// punctuation, whitespace and the listed symbols. For example, "12:30" is reduced to ""
		/// and gets marked, while "Save" keeps its letters and does not. Only items that are fully
		/// translated for the project locales, or that have a single locale item, are checked.
		/// </summary>
		protected void ScanAutoDoNotTranslate()
		{
			var regex = new Regex(@"[!""§$%&/()=12134567890?\\`´'#+*~|<>_.:,;^ \-°@€\t\r\n{}\[\]]", RegexOptions.IgnoreCase);
			foreach (ResourceItem item in _items)
			{
				if (item.GetTranslationStatus(_locales) == TranslationStatus.Translated || item.LocaleItems.Length == 1)
				{
					// The empty string selects the invariant locale item.
					LocaleItem li = item.GetLocaleItem("");
					if (li.Text == null || regex.Replace(li.Text, "").Length == 0)
					{
						item.DoNotTranslate = true;
					}
				}
			}
		}

		/// <summary>
		/// Every bit of the requested flags must be set, so a combined value passes only when all
		/// of its parts are present.
		/// </summary>
		public bool HasCapability(ProjectCapabilities capability)
		{
			return (Capabilities & capability) == capability;
		}

		/// <summary>
		/// The loop walks backwards so RemoveAt never shifts indices it has not yet visited, and it
		/// keeps the first item of each run. For example, A, A, B: i=2 compares B with A and keeps
		/// B; i=1 finds A equal to A and removes index 1, leaving A, B.
		/// </summary>
		public void EliminateDuplicateResources()
		{   
            for (int i = _items.Count -1; i >= 1; i--)
			{
				if (_items[i].CompareTo(_items[i - 1]) == 0)
				{
					_items.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Names are compared case-insensitively with the previous one only, so "Form1", "form1",
		/// "Form2" gives Form1, Form2. A repeated name that is not adjacent is listed again.
		/// </summary>
		public List<string> GetResourceFilenamesSorted()
		{
			List<string> result = new List<string>();

			string lastName = "";
			foreach (ResourceItem item in _items)
			{
				if (item.ResourceName.ToLower() != lastName.ToLower())
				{
					result.Add(item.ResourceName);
					lastName = item.ResourceName;
				}
			}

			return result;
		}

		/// <summary>
		/// Builds one record per project locale and skips DoNotTranslate items. A missing locale
		/// item counts as to be translated, and text sizes are summed for every locale.
		/// </summary>
		public System.Collections.Generic.List<StatisticsRecord> GetStatistics()
		{
			System.Collections.Generic.List<StatisticsRecord> stats = new System.Collections.Generic.List<StatisticsRecord>();
			foreach (string locale in _locales)
			{
				StatisticsRecord statrec = new StatisticsRecord();

				statrec.Locale = locale;

				foreach (ResourceItem item in _items)
				{
					if (!item.DoNotTranslate)
					{
						LocaleItem li = item.GetLocaleItem(locale);
						if (li != null)
						{
							if (li.Text != null)
							{
								statrec.CharCount += li.Text.Length;
								// Only spaces are removed here; tabs and newlines still count.
								statrec.CharCountNoWhiteSpace += li.Text.Replace(" ", "").Length;
								statrec.StringCount += 1;
								statrec.WordCount += CountWords(li.Text);
							}

							// The invariant locale ("") gets text counts but no translation or
							// quality counts.
							if (locale != "")
							{
                                switch (li.TranslationStatus)
								{
									case TranslationStatus.ToBeTranslated:
                                        statrec.ToBeTranslatedCount++;
										break;

									case TranslationStatus.Changed:
										statrec.ChangedCount++;
										break;
									
									case TranslationStatus.Translated:
										statrec.TranslatedCount++;
										break;
								}

								switch (li.QualityStatus)
								{
									case QualityStatus.AutoTranslated:
										statrec.AutoTranslatedCount++;
										break;

									case QualityStatus.ToReview:
										statrec.ToReviewCount++;
										break;

									// Error, ErrorVerifier and Warning all add to ErrorCount.
									case QualityStatus.Error:
										statrec.ErrorCount++;
										break;

									case QualityStatus.ErrorVerifier:
										statrec.ErrorCount++;
										break;

									case QualityStatus.Warning:
										statrec.ErrorCount++;
										break;

									case QualityStatus.Approved:
										statrec.ApprovedCount++;
										break;
								}
							}
						}
						else
						{
							statrec.ToBeTranslatedCount++;
						}
					}
				}
				stats.Add(statrec);
			}

			return stats;
		}

		/// <summary>
		/// Counts runs of non-whitespace, so "Hello,  world!" gives 2.
		/// </summary>
		public static int CountWords(string s)
		{   
            return Regex.Matches(s, @"[\S]+").Count;
		}

		/// <summary>
		/// An empty locale stands for the invariant one and is mapped to
		/// ResourceItem.InvariantLocaleName. The other locale's slot in _locales is overwritten
		/// with invariantLocale, so the former invariant language becomes a project locale.
		/// </summary>
		public void SwapLocales(string locale1, string locale2, string invariantLocale, ProgressDelegate progressDelegate)
		{
			if (locale1 == null)
			{
				throw new ArgumentNullException("locale1");
			}

			if (locale2 == null)
			{
				throw new ArgumentNullException("locale2");
			}

			string l1 = locale1;
			string l2 = locale2;
			if (locale1 == "")
			{
				l1 = ResourceItem.InvariantLocaleName;
				_locales[_locales.IndexOf(l2)] = invariantLocale;
			}

			if (locale2 == "")
			{
				l2 = ResourceItem.InvariantLocaleName;
				_locales[_locales.IndexOf(l1)] = invariantLocale;
			}

			try
			{
				// Undo is off so the bulk edits are not recorded one by one; the finally block
				// restores it and clears the history even if an item throws.
				_items.UndoActive = false;

				int counter = 0;
				progressDelegate(counter);

				foreach (ResourceItem item in _items)
				{
					// Reports percent done, e.g. with 200 items the 50th item gives 50 / 2.0 = 25.
					progressDelegate(Convert.ToInt32(++counter / (_items.Count / 100.0)));

					// When the invariant side is involved, DoNotTranslate items are left alone.
					if (item.DoNotTranslate && (l1 == ResourceItem.InvariantLocaleName || l2 == ResourceItem.InvariantLocaleName))
					{
						continue;
					}

					// Skips items whose non-invariant text is missing or blank, so the invariant
					// text is never replaced by an empty string.
					if (l1 == ResourceItem.InvariantLocaleName && (item.GetLocaleItem(l2) == null || item.GetLocaleItem(l2).Text == null || item.GetLocaleItem(l2).Text.Trim().Length == 0))
					{
						continue;
					}

					if (l2 == ResourceItem.InvariantLocaleName && (item.GetLocaleItem(l1) == null || item.GetLocaleItem(l1).Text == null || item.GetLocaleItem(l1).Text.Trim().Length == 0))
					{
						continue;
					}

					item.SwapLocales(l1, l2, invariantLocale);
				}
			}
			finally
			{
				_items.UndoActive = true;
				_items.ClearUndoHistory();
			}

			_changed = true;
			FireHasChanged();
		}

		public void CopyToLocale(string sourceLocale, string targetLocale, CopyToLocaleParams param, ProgressDelegate progressDelegate)
		{
			if (sourceLocale == null)
			{
				throw new ArgumentNullException("sourceLocale");
			}

			// The target must be a named locale; only the source may be the invariant "".
			if ((targetLocale == null) || (targetLocale == ""))
			{
				throw new ArgumentNullException("targetLocale");
			}
            
			try
			{
				_items.UndoActive = false;

				int counter = 0;
				progressDelegate(counter);

				foreach (ResourceItem item in _items)
				{
					progressDelegate(Convert.ToInt32(++counter / (_items.Count / 100.0)));

					if (item.DoNotTranslate)
					{
						continue;
					}

					LocaleItem sourceLocaleItem = item.GetLocaleItem(sourceLocale);
					if (sourceLocaleItem == null)
					{
						continue;
					}

					// Quality filters apply only to a named source, because invariant items are
					// not filtered by quality here.
					if (sourceLocale != "")
					{
						if (
							!param.CopyApprovedStrings && sourceLocaleItem.QualityStatus == QualityStatus.Approved ||
							!param.CopyAutoTranslatedStrings && sourceLocaleItem.QualityStatus == QualityStatus.AutoTranslated ||
							!param.CopyErrorStrings && (sourceLocaleItem.QualityStatus == QualityStatus.Error || sourceLocaleItem.QualityStatus == QualityStatus.ErrorVerifier || sourceLocaleItem.QualityStatus == QualityStatus.Warning) ||
							!param.CopyToReviewStrings && sourceLocaleItem.QualityStatus == QualityStatus.ToReview 
							)
						{
							continue;
						}
					}

					LocaleItem destinationLocaleItem = item.GetLocaleItem(targetLocale);
					// CopyAll overwrites, the empty-only mode skips targets with non-whitespace
					// text, and the approved mode copies unless the target is Approved.
					switch (param.CopyBehavior)
					{
						case CopyBehavior.CopyAll:
							CopyLocaleItem(item, sourceLocale, targetLocale, param.CopyQualitiyStatusBehavior);
							break;

						case CopyBehavior.CopyOnlyIfDestinationIsEmpty:
							if (destinationLocaleItem != null && !string.IsNullOrWhiteSpace(destinationLocaleItem.Text))
							{
								continue;
							}

							CopyLocaleItem(item, sourceLocale, targetLocale, param.CopyQualitiyStatusBehavior);
							break;

						case CopyBehavior.CopyOnlyIfDestinationQualityStatusIsNotApproved:
							if (destinationLocaleItem == null || destinationLocaleItem.QualityStatus != QualityStatus.Approved)
							{
								CopyLocaleItem(item, sourceLocale, targetLocale, param.CopyQualitiyStatusBehavior);
							}
							break;
					}
				}
			}
			finally
			{
				_items.UndoActive = true;
				_items.ClearUndoHistory();
			}

			_changed = true;
			FireHasChanged();
		}

		/// <summary>
		/// The target's quality is either taken from the source or set to ToReview. The code relies
		/// on the target locale item existing once SetLocaleText has run.
		/// </summary>
		private void CopyLocaleItem(ResourceItem item, string sourceLocale, string targetLocale, CopyQualitiyStatusBehavior qualityBehaviour)
		{
			var sourceLocaleItem = item.GetLocaleItem(sourceLocale);
			item.SetLocaleText(targetLocale, sourceLocaleItem.Text, false);
			var targetLocaleItem = item.GetLocaleItem(targetLocale);
			if (qualityBehaviour == CopyQualitiyStatusBehavior.CopyQualityStatusFromSource)
			{
				targetLocaleItem.QualityStatus = sourceLocaleItem.QualityStatus;
			}
			else
			{
				targetLocaleItem.QualityStatus = QualityStatus.ToReview;
			}
		}		
	}
}
