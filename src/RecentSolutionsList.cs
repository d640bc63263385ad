using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Babylon
{
	/// <summary>
	/// The solutions opened last, newest first, kept in the user's settings.
	/// </summary>
	public static class RecentSolutionsList
	{
		private const int MaxCount = 10;

		public static IEnumerable<string> GetRecentSolutions()
		{
			return Properties.Settings.Default.RecentSolutions?.Cast<string>().ToList() ?? new List<string>();
		}

		public static void AddRecentSolution(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				return;
			}

			List<string> files = GetRecentSolutions().Where(f => !string.Equals(f, filename, StringComparison.OrdinalIgnoreCase)).ToList();
			files.Insert(0, filename);
			Save(files.Take(MaxCount));
		}

		public static void Clear()
		{
			Save(new string[0]);
		}

		private static void Save(IEnumerable<string> files)
		{
			var collection = new StringCollection();
			collection.AddRange(files.ToArray());
			Properties.Settings.Default.RecentSolutions = collection;
			Properties.Settings.Default.Save();
		}
	}
}
