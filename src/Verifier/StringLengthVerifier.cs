using System.Collections.Generic;
using Babylon.Properties;

namespace Babylon.Verifier
{
	/// <summary>
	/// The translation may be at most the given percentage of the invariant text's length.
	/// </summary>
	internal class StringLengthVerifier : VerifierBase
	{
		private readonly int _maxPercent;

		public StringLengthVerifier(ResourceItemList items, List<string> locales, int maxPercent)
			: base(items, locales)
		{
			_maxPercent = maxPercent;
		}

		protected override string Check(ResourceItem item, string source, string locale, string target)
		{
			int maxLength = source.Length * _maxPercent / 100;
			if (target.Length <= maxLength)
				return null;
			return string.Format(Resources.txt_vfy_StringLengthError, maxLength, target, target.Length * 100 / source.Length);
		}
	}
}
