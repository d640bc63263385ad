using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.LocalizationSolution
{
	/// <summary>
	/// Counts per locale of the strings shown: strings, words, translated, to translate, changed, to review, errors, approved.
	/// </summary>
	public class ProjectInfoControl : XtraUserControl
	{
		internal readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
		private List<string> _activeLocales = new List<string>();
		private ResourceItemList _items;

		public ProjectInfoControl()
		{
			foreach (string caption in new[] { "Locale", "Strings", "Words", "Translated", "To translate", "Changed", "Auto translated", "To review", "Errors", "Approved" })
				_listView.Columns.Add(caption, 90);
			Controls.Add(_listView);
		}

		public List<string> ActiveLocales
		{
			set { _activeLocales = value ?? new List<string>(); }
		}

		public void DisplayInfo(ResourceItemList items)
		{
			_items = items;
			_listView.BeginUpdate();
			_listView.Items.Clear();
			foreach (string locale in _activeLocales.OrderBy(l => l))
			{
				StatisticsRecord record = Count(items ?? new ResourceItemList(), locale);
				_listView.Items.Add(new ListViewItem(new[] { locale == "" ? Properties.Resources.txt_InvariantLocale : locale }
					.Concat(new[] { record.StringCount, record.WordCount, record.TranslatedCount, record.ToBeTranslatedCount, record.ChangedCount,
						record.AutoTranslatedCount, record.ToReviewCount, record.ErrorCount, record.ApprovedCount }.Select(n => n.ToString())).ToArray()));
			}
			_listView.EndUpdate();
		}

		public override void Refresh()
		{
			DisplayInfo(_items);
			base.Refresh();
		}

		internal static StatisticsRecord Count(IEnumerable<ResourceItem> items, string locale)
		{
			StatisticsRecord record = new StatisticsRecord { Locale = locale };
			foreach (ResourceItem item in items.Where(i => !i.DoNotTranslate))
			{
				LocaleItem li = item.GetLocaleItem(locale);
				if (li == null)
				{
					record.ToBeTranslatedCount++;
					continue;
				}
				if (li.Text != null)
				{
					record.StringCount++;
					record.WordCount += LocalizationProject.CountWords(li.Text);
				}
				if (locale == "")
					continue;
				record.TranslatedCount += li.TranslationStatus == TranslationStatus.Translated ? 1 : 0;
				record.ToBeTranslatedCount += li.TranslationStatus == TranslationStatus.ToBeTranslated ? 1 : 0;
				record.ChangedCount += li.TranslationStatus == TranslationStatus.Changed ? 1 : 0;
				record.AutoTranslatedCount += li.QualityStatus == QualityStatus.AutoTranslated ? 1 : 0;
				record.ToReviewCount += li.QualityStatus == QualityStatus.ToReview ? 1 : 0;
				record.ErrorCount += li.QualityStatus == QualityStatus.Error || li.QualityStatus == QualityStatus.ErrorVerifier || li.QualityStatus == QualityStatus.Warning ? 1 : 0;
				record.ApprovedCount += li.QualityStatus == QualityStatus.Approved ? 1 : 0;
			}
			return record;
		}
	}
}
