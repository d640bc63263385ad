using System.Collections.Generic;
using Babylon.Properties;

namespace Babylon.Verifier
{
	/// <summary>
	/// The same invariant text must be translated alike throughout the items: the first translation met is the reference.
	/// </summary>
	internal class ConsistencyVerifier : VerifierBase
	{
		private readonly Dictionary<string, string> _translations = new Dictionary<string, string>();

		public ConsistencyVerifier(ResourceItemList items, List<string> locales)
			: base(items, locales)
		{
		}

		protected override string Check(ResourceItem item, string source, string locale, string target)
		{
			string key = locale + "\n" + source;
			string reference;
			if (!_translations.TryGetValue(key, out reference))
			{
				_translations.Add(key, target);
				return null;
			}
			return reference == target ? null : string.Format(Resources.txt_vfy_ConsistencyError, source, target, reference);
		}
	}
}
