using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WeCantSpell.Hunspell;

namespace Babylon.LocalizationSolution
{
	/// <summary>
	/// Hunspell dictionaries (name.dic + name.aff, named after the locale, e.g. de_DE) from a Dictionaries folder
	/// beside the program and from the system's hunspell folder; a dictionary is read when its locale is first used.
	/// </summary>
	public class DictionaryManager
	{
		private static readonly Regex WordRegex = new Regex(@"\p{L}+(?:['&]\p{L}+)*");
		private static DictionaryManager _instance;
		private readonly Dictionary<string, string> _files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, WordList> _wordLists = new Dictionary<string, WordList>(StringComparer.OrdinalIgnoreCase);
		private string _locale;

		public static DictionaryManager Instance
		{
			get { return _instance ?? (_instance = new DictionaryManager()); }
		}

		public bool Enabled { get; set; }

		public void LoadDictionaries()
		{
			if (LoadDictionaries(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dictionaries"), "/usr/share/hunspell") == 0 && Enabled)
				XtraMessageBox.Show(Babylon.Properties.Resources.err_ErrorLoadingDictionaries, Babylon.Properties.Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		internal int LoadDictionaries(params string[] folders)
		{
			foreach (string folder in folders.Where(Directory.Exists))
				foreach (string dic in Directory.GetFiles(folder, "*.dic"))
				{
					string locale = Path.GetFileNameWithoutExtension(dic).Replace('_', '-');
					if (File.Exists(Path.ChangeExtension(dic, ".aff")) && !_files.ContainsKey(locale))
						_files[locale] = dic;
				}
			return _files.Count;
		}

		/// <summary>Sets the locale whose words are checked; "nn-nn" is the solution's invariant locale.</summary>
		public void SwitchLocale(string locale)
		{
			if (locale == ResourceItem.InvariantLocaleName)
				locale = SolutionManager.Instance.ActiveSolution?.InvariantLocale;
			_locale = locale;
		}

		public List<Match> FindMisspelledWords(string text)
		{
			return FindMisspelledWords(text, _locale);
		}

		public List<Match> FindMisspelledWords(string text, string locale)
		{
			WordList words = Enabled && !string.IsNullOrEmpty(text) ? GetWordList(locale) : null;
			if (words == null)
				return new List<Match>();
			return WordRegex.Matches(text).Cast<Match>().Where(m => !words.Check(m.Value.Replace("&", ""))).ToList();
		}

		private WordList GetWordList(string locale)
		{
			if (string.IsNullOrEmpty(locale))
				return null;
			WordList result;
			if (_wordLists.TryGetValue(locale, out result))
				return result;
			// de-DE, else de, else the first de-XX
			string language = locale.Split('-')[0];
			string file;
			if (!_files.TryGetValue(locale, out file) && !_files.TryGetValue(language, out file))
				file = _files.Where(f => f.Key.StartsWith(language + "-", StringComparison.OrdinalIgnoreCase)).Select(f => f.Value).FirstOrDefault();
			try
			{
				result = file == null ? null : WordList.CreateFromFiles(file, Path.ChangeExtension(file, ".aff"));
			}
			catch (Exception)
			{
				result = null;
			}
			_wordLists[locale] = result;
			return result;
		}
	}
}
