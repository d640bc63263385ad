using System.Collections.Generic;
using System.Text.RegularExpressions;
using Babylon.Properties;

namespace Babylon.Verifier
{
	/// <summary>
	/// The translation must end with the same punctuation as the invariant text.
	/// </summary>
	internal class PunctuationVerifier : VerifierBase
	{
		private static readonly Regex EndPunctuation = new Regex(@"[.,:;!?…]*(?=\s*$)");

		public PunctuationVerifier(ResourceItemList items, List<string> locales)
			: base(items, locales)
		{
		}

		protected override string Check(ResourceItem item, string source, string locale, string target)
		{
			string expected = EndPunctuation.Match(source).Value;
			string found = EndPunctuation.Match(target).Value;
			if (expected == found)
				return null;
			return string.Format(Resources.txt_vfy_PunctuationError, found != "" ? found : expected, target);
		}
	}
}
