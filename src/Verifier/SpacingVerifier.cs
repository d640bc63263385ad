using System.Collections.Generic;
using Babylon.Properties;

namespace Babylon.Verifier
{
	/// <summary>
	/// The translation must begin and end with the same white space as the invariant text.
	/// </summary>
	internal class SpacingVerifier : VerifierBase
	{
		public SpacingVerifier(ResourceItemList items, List<string> locales)
			: base(items, locales)
		{
		}

		protected override string Check(ResourceItem item, string source, string locale, string target)
		{
			if (Leading(source) == Leading(target) && Trailing(source) == Trailing(target))
				return null;
			return string.Format(Resources.txt_vfy_SpacingError, target);
		}

		private static string Leading(string s)
		{
			return s.Substring(0, s.Length - s.TrimStart().Length);
		}

		private static string Trailing(string s)
		{
			return s.Substring(s.TrimEnd().Length);
		}
	}
}
