using System;

namespace Babylon
{
	/// <summary>
	/// Raised by the string grid when the focused cell moves; Locale is "nn-nn" for the invariant column.
	/// </summary>
	public class FocusedLocaleItemChangedEventArgs : EventArgs
	{
		public FocusedLocaleItemChangedEventArgs(string locale, ResourceItem resourceItem)
		{
			Locale = locale;
			ResourceItem = resourceItem;
		}

		public string Locale { get; private set; }

		public ResourceItem ResourceItem { get; private set; }
	}
}
