using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Babylon.Properties;

namespace Babylon.Verifier
{
	/// <summary>
	/// The translation must hold the same string format tokens as the invariant text (in any order); the tokens are
	/// found by a pattern of StringFormats or a user's own.
	/// </summary>
	internal class StringFormatVerifier : VerifierBase
	{
		private readonly Regex _format;

		public StringFormatVerifier(ResourceItemList items, List<string> locales, string formatPattern)
			: base(items, locales)
		{
			_format = new Regex(formatPattern);
		}

		protected override string Check(ResourceItem item, string source, string locale, string target)
		{
			string expected = Tokens(source);
			string existing = Tokens(target);
			return expected == existing ? null : string.Format(Resources.txt_vfy_StringFormatError, expected, existing);
		}

		private string Tokens(string text)
		{
			return string.Join(" ", _format.Matches(text).Cast<Match>().Select(m => m.Value).OrderBy(t => t, System.StringComparer.Ordinal));
		}
	}
}
