using System;

namespace Babylon
{
	public class FocusedLocaleItemChangedEventArgs : EventArgs
	{
		public FocusedLocaleItemChangedEventArgs(ResourceItem resourceItem, string locale)
		{
			ResourceItem = resourceItem;
			Locale = locale;
		}

		/// <summary>"nn-nn" for the invariant column.</summary>
		public string Locale { get; private set; }
		public ResourceItem ResourceItem { get; private set; }
	}

	public class FocusedNodeChangedEventArgs : EventArgs
	{
		public FocusedNodeChangedEventArgs(ProjectAndFilePath projectAndFilePath)
		{
			ProjectAndFilePath = projectAndFilePath;
		}

		public ProjectAndFilePath ProjectAndFilePath { get; private set; }
	}

	public class LocaleDataChangedEventArgs : EventArgs
	{
		public LocaleDataChangedEventArgs(ResourceItem resourceItem, string locale, string newValue)
		{
			ResourceItem = resourceItem;
			Locale = locale;
			NewValue = newValue;
		}

		public string Locale { get; private set; }
		public ResourceItem ResourceItem { get; private set; }
		public string NewValue { get; private set; }
	}

	public class ResourceItemEventArgs : EventArgs
	{
		public ResourceItemEventArgs(ResourceItem item)
		{
			Item = item;
		}

		public ResourceItem Item { get; private set; }
	}
}
