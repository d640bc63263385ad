using System.Collections.Generic;
using Babylon.Properties;
using Babylon.TranslationMemory;

namespace Babylon.Verifier
{
	/// <summary>
	/// A translation must match the one the open translation memory holds for the same invariant text.
	/// </summary>
	internal class TMConsistencyVerifier : VerifierBase
	{
		private readonly string _invariantLocale;

		public TMConsistencyVerifier(ResourceItemList items, List<string> locales, string invariantLocale)
			: base(items, locales)
		{
			_invariantLocale = invariantLocale;
		}

		protected override string Check(ResourceItem item, string source, string locale, string target)
		{
			string stored = TranslationMemoryManager.Instance.ActualTMStore.Translate(_invariantLocale, locale, source);
			return stored == null || stored == target ? null : string.Format(Resources.txt_vfy_TMConsistencyError, item.Name);
		}
	}

	public partial class VerifierDlg
	{
		partial void AddTranslationMemoryVerifier(List<IVerifier> verifiers, ResourceItemList items, List<string> locales)
		{
			if (TranslationMemoryManager.Instance.IsTranslationMemoryOpen())
				verifiers.Add(new TMConsistencyVerifier(items, locales, Solution.InvariantLocale));
		}
	}
}
