using System.Collections.Generic;
using System.Text.RegularExpressions;
using Babylon.Properties;

namespace Babylon.Verifier
{
	/// <summary>
	/// A menu shortcut ('&amp;' before a letter, '&amp;&amp;' is a plain ampersand) may be used only once per resource file and locale.
	/// </summary>
	internal class MenuShortcutVerifier : VerifierBase
	{
		private static readonly Regex Shortcut = new Regex(@"(?<!&)&([^&\s])");
		private readonly Dictionary<string, ResourceItem> _used = new Dictionary<string, ResourceItem>();

		public MenuShortcutVerifier(ResourceItemList items, List<string> locales)
			: base(items, locales)
		{
		}

		protected override string Check(ResourceItem item, string source, string locale, string target)
		{
			Match m = Shortcut.Match(target);
			if (!m.Success)
				return null;
			string shortcut = m.Groups[1].Value.ToUpperInvariant();
			string key = item.ProjectName + "\n" + item.ResourceName + "\n" + locale + "\n" + shortcut;
			ResourceItem other;
			if (!_used.TryGetValue(key, out other))
			{
				_used.Add(key, item);
				return null;
			}
			return string.Format(Resources.txt_vfy_MenuShortcutError, shortcut, item.ResourceName, other.Name);
		}
	}
}
