using System.Linq;
using Xunit;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class MainWindowTests
	{
		[Fact]
		public void RecentSolutionsAreNewestFirstWithoutDuplicatesAndCapped()
		{
			RecentSolutionsList.Clear();
			for (int i = 0; i < 12; i++)
				RecentSolutionsList.AddRecentSolution("/s" + i + ".bsl");
			RecentSolutionsList.AddRecentSolution("/s5.bsl");

			string[] recent = RecentSolutionsList.GetRecentSolutions().ToArray();

			Assert.Equal(10, recent.Length);
			Assert.Equal(new[] { "/s5.bsl", "/s11.bsl", "/s10.bsl" }, recent.Take(3).ToArray());
			Assert.Single(recent, "/s5.bsl");
			RecentSolutionsList.Clear();
			Assert.Empty(RecentSolutionsList.GetRecentSolutions());
		}
	}
}
